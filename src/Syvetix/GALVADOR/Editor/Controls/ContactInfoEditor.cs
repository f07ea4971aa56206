/*
 * Declares the contact person panel. CompanyFieldsEditor builds it from the six names in
 * SupportedData under the given title, and ContactInfo returns the edited values kept by the base
 * class.
 */
using System.Collections.Generic;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// The company's contact person.
    /// </summary>
    public class ContactInfoEditor : CompanyFieldsEditor
    {
        public static List<string> SupportedData = new List<string> { "ContactName", "ContactTitle", "ContactPhone", "ContactPhoneExt", "ContactFax", "ContactEmail" };

        public ContactInfoEditor() : base("Contact Information") { }

        public override decimal AddOrder
        {
            // 2 places it before the designated entity panel (3) in the form's AddOrder sort.
            get { return 2; }
        }

        protected override List<string> Fields
        {
            get { return SupportedData; }
        }

        public Dictionary<string, object> ContactInfo
        {
            get { return Values; }
        }
    }
}
