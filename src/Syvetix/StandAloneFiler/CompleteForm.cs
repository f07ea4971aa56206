/*
 * Reads each Item element of the given list into a CompleteItem and shows one CompletionItemCtrl
 * per item in a scrolling column. On OK, it writes each item's Value back onto its Item element in
 * the same file.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SyveTix;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// Lets the user supply the values a build found missing or invalid (completelist.xml:
    /// Item elements with StackString, NodeName, Error and Value); OK writes them back.
    /// </summary>
    public class CompleteForm : Form
    {
        private readonly string path;
        private readonly List<CompleteItem> items = new List<CompleteItem>();

        public CompleteForm(string completeListPath)
        {
            path = completeListPath;
            Text = "Complete Your Information";
            // A missing file is not an error: items stays empty, so CanBeShown is false.
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                foreach (XmlElement e in doc.GetElementsByTagName("Item"))
                    items.Add(new CompleteItem { StackString = e.GetAttribute("StackString"), NodeName = e.GetAttribute("NodeName"), Error = e.GetAttribute("Error"), Value = e.GetAttribute("Value") });
            }
            FlowLayoutPanel list = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
            foreach (CompleteItem ci in items)
                list.Controls.Add(new CompletionItemCtrl(ci));
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // Save runs in the Click handler, and because the button also carries DialogResult.OK,
            // a modal dialog then closes with OK.
            ok.Click += delegate { Save(); };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public bool CanBeShown
        {
            get { return items.Count > 0; }
        }

        private void Save()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            int i = 0;
            // Items are matched by position: the nth Item element gets items[n].Value. The file
            // must therefore hold the same Items in the same order as when the form was built.
            foreach (XmlElement e in doc.GetElementsByTagName("Item"))
                e.SetAttribute("Value", items[i++].Value);
            doc.Save(path);
        }
    }
}
