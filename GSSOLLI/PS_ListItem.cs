/*
 * Models list entries that pair a name with a value (ListItemNew also carries a sysDB string).
 * Entries sort by the name and value joined into one string, display as "value  (name)" with both
 * parts trimmed, and count as equal when every string field matches exactly.
 */
using System;

namespace SolomonCenterLogin
{
    public class ListItem : IComparable
    {
        public string name;
        public string thevalue;
        public int CompareTo(object obj)
        {
            ListItem obj1 = obj as ListItem;

            // Orders by the joined string, so name "ab" with value "c" compares equal to name "a"
            // with value "bc".
            return (name + thevalue).CompareTo(obj1.name + obj1.thevalue);
        }

        public ListItem(string name, string thevalue)
        {
            this.name = name;
            this.thevalue = thevalue;
        }

        public override string ToString()
        {
            // Trimming applies only to display; Equals compares the untrimmed strings.
            return thevalue.Trim() + "  (" + name.Trim() + ")";
        }

        public override bool Equals(object obj)
        {
            ListItem obj1 = obj as ListItem;
            return (obj1 != null && obj1.name == this.name && obj1.thevalue == this.thevalue);
        }
    }

    public class ListItemNew : IComparable
    {
        public string name;
        public string thevalue;
        public string sysDB;
        public int CompareTo(object obj)
        {
            ListItemNew obj1 = obj as ListItemNew;

            // sysDB takes no part in ordering, though Equals below checks it.
            return (name + thevalue).CompareTo(obj1.name + obj1.thevalue);
        }

        public ListItemNew(string name, string thevalue, string systemDB)
        {
            this.name = name;
            this.thevalue = thevalue;
            sysDB = systemDB;
        }

        public override string ToString()
        {
            return thevalue.Trim() + "  (" + name.Trim() + ")";
        }

        public override bool Equals(object obj)
        {
            ListItemNew obj1 = obj as ListItemNew;
            return (obj1 != null && obj1.name == this.name && obj1.thevalue == this.thevalue && obj1.sysDB == this.sysDB);
        }
    }

}
