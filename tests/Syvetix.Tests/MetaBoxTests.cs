/*
 * Checks the MetaBox control: five boxes are added to a MetaBox docked on a form, inputs are typed
 * into boxes A and B, and the computed boxes S, D and M are read back through their Text. Show
 * must run before any text is set, because the boxes exist only after AddBoxInfos. Each test does
 * its UI work inside UiDriver.Run.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Syvetix.Cosmos;
using Xunit;

namespace Syvetix.Tests
{
    // MetaBox with the example form EX-1, from the MagNET stand-in that test.sh starts.
    public class MetaBoxTests
    {
        /// <summary>
        /// Only id, vertical position, format, factor, equation and minimum differ between boxes;
        /// every other argument is the same for all five.
        /// </summary>
        static BoxInfo Box(string id, float py, string format, string factor, string equation, string minvalue)
        {
            return new BoxInfo(id, null, id, "Text", format, id, null, 0.69f, py, 0.24f, 0.02f,
                "", null, null, factor, null, equation, minvalue, 0, true, null);
        }

        static MetaBox Show(Form form)
        {
            // A new Guid-named folder under the temp path on each call keeps runs from sharing one
            // metafile folder.
            MetaBox mb = new MetaBox("EX-1.emf", Path.Combine(Path.GetTempPath(), "MetaFiles-" + Guid.NewGuid()));
            mb.Dock = DockStyle.Fill;
            form.Controls.Add(mb);
            form.Show();
            // A and B both list S~D~M as factor, and the equations read as postfix: S is (A + B) ×
            // 2, D is A − B with minimum 0, and M is the larger of A and B.
            mb.AddBoxInfos(new BoxInfo[0], new[] {
                Box("A", 0.17f, null, "S~D~M", null, null),
                Box("B", 0.21f, null, "S~D~M", null, null),
                Box("S", 0.25f, "Currency", null, "A~B~+~2~*", null),
                Box("D", 0.29f, "Currency", null, "A~B~-", "0"),
                Box("M", 0.33f, "UpperCase", null, "A~B~max", null) });
            return mb;
        }

        static string Value(MetaBox mb, string box)
        {
            return mb.Controls.Find(box, true)[0].Text;
        }

        [Fact]
        public void TheFormLoadsItsBoxesRecalculateAndItPrints()
        {
            int pages = 0;
            string s = null;
            var captions = UiDriver.Run(() =>
            {
                using (Form form = new Form())
                {
                    MetaBox mb = Show(form);
                    mb.Controls.Find("A", true)[0].Text = "100";
                    mb.Controls.Find("B", true)[0].Text = "50";
                    // S is read straight after the two texts are set, so the recalculation has
                    // already happened: (100 + 50) × 2 = 300, shown as 300.00 in Currency format.
                    s = Value(mb, "S");
                    PrintDialog pd = new PrintDialog();
                    pd.Document = new PrintDocument();
                    // Counts PrintPage events; the assertion expects exactly one page.
                    pd.Document.PrintPage += delegate { pages++; };
                    mb.PrintMPB(pd, true, true);
                }
            });
            Assert.Equal("300.00", s);
            Assert.Equal(1, pages);
            // No window captioned Print Error may appear while printing.
            Assert.DoesNotContain("Print Error", captions);
        }

        [Fact]
        public void EquationsChainFloorAtTheMinimumAndReadMoneyAmounts()
        {
            string[] values = null;
            UiDriver.Run(() =>
            {
                using (Form form = new Form())
                {
                    MetaBox mb = Show(form);
                    // '$30' is read as 30, so S = (30 + 50.5) × 2 = 161.00, D = 30 − 50.5 = −20.5
                    // raised to the minimum 0.00, and M = max(30, 50.5) = 50.5, since UpperCase
                    // applies no Currency formatting.
                    mb.Controls.Find("A", true)[0].Text = "$30";
                    mb.Controls.Find("B", true)[0].Text = "50.5";
                    values = new[] { Value(mb, "S"), Value(mb, "D"), Value(mb, "M") };
                }
            });
            Assert.Equal(new[] { "161.00", "0.00", "50.5" }, values);
        }
    }
}
