/*
 * Shows a fixed-size dialog of numbered steps for filing an electronic file by hand, and lets the
 * user save a copy of that file and open web links. The constructor reads the ManualInstructions
 * once. It turns the "Save a Copy" phrase in the intro text into a link. For each non-blank
 * instruction it adds an index label and a LinkLabel to borderpan. Inside an instruction,
 * {display="..." url="..."} tokens are replaced by their display text, and that text is linked to
 * the URL. Clicks on the intro link go to lkBasic_LinkClicked and clicks on step links go to
 * generic_LinkClicked; both copy mi.FileName to a path chosen in sfd.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using Syvetix.Controls;
									
namespace Syvetix.Cosmos.Filer
{									
	public class ManualInternetWizard : System.Windows.Forms.Form
	{
		private Syvetix.Controls.LabelGradient labWizard;
		private Syvetix.Controls.LabelGradient labAutoMail;
		private System.Windows.Forms.Panel pantop;
		private System.Windows.Forms.Splitter splithor;
		private System.Windows.Forms.Panel panmain;
		private System.Windows.Forms.Button butclose;
		private System.Windows.Forms.LinkLabel lkBasic;
		private System.Windows.Forms.SaveFileDialog sfd;
		private Syvetix.Controls.BorderPanel borderpan;
		private System.Windows.Forms.Button bCancel;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Kept so the click handlers can read FileName after construction; it stays null when the
        /// constructor is given null, and then no step rows are built.
        /// </summary>
        private ManualInstructions mi = null;
		public ManualInternetWizard(ManualInstructions mi)
		{
			InitializeComponent();
            if (mi != null)
            {
                this.mi = mi;

                string link = "Save a Copy";
                this.lkBasic.Links.Clear();
                // The "Save a Copy" link is only added when this exact phrase appears in the
                // designer text.
                int linkStart1 = lkBasic.Text.IndexOf(link);
                if (linkStart1 != -1)
                {
                    // The link data is the source path, but the save handler reads
                    // this.mi.FileName directly and ignores the data.
                    this.lkBasic.Links.Add(linkStart1, link.Length, mi.FileName);
                }
                // Rows start 8 pixels below the intro label; with its designer position of Y 16
                // and height 48, the first step sits at 72 and the second at 112.
                int i = 1;
                int linkTop = this.lkBasic.Location.Y + this.lkBasic.Height + 8;
                foreach (string instructionElem in mi.Instructions)
                {
                    // Null or blank instructions are skipped without using up a step number, so
                    // the visible numbering stays consecutive.
                    if (instructionElem != null && instructionElem.Trim() != String.Empty)
                    {
                        Label indexlab = new Label();
                        indexlab.Font = lkBasic.Font;
                        indexlab.Size = new Size(20, 16);
                        // The step number is shown as "1)", "2)" and so on, taken from i, which
                        // only counts non-blank instructions.
                        indexlab.Text = String.Format("{0})", i.ToString());
                        indexlab.Location = new Point(8, linkTop);
                        this.borderpan.Controls.Add(indexlab);

                        LinkLabel ll = new LinkLabel();
                        ll.Font = lkBasic.Font;
                        ll.LinkClicked += new LinkLabelLinkClickedEventHandler(generic_LinkClicked);
                        ll.Links.Clear();
                        // The height is fixed at 40, and linkTop advances by that height, so each
                        // step takes 40 pixels whether or not its text wraps.
                        ll.Size = new Size(this.Width - indexlab.Width - 32, 40);
                        // The link starts at x 36, just right of the 20-pixel index label placed
                        // at x 8, and its width is the form's outer width less 52.
                        ll.Location = new Point(16 + indexlab.Width, linkTop);
                        ll.Text = instructionElem.Trim();
                        // The lazy match takes each {...} token up to its first closing brace, so
                        // braces nested inside a token end it early.
                        MatchCollection mc = Regex.Matches(ll.Text, @"(?<all>\{.*?\})");
                        foreach (Match m in mc)
                        {
                            string display = null;
                            // The display and url attributes are searched separately, so their
                            // order inside the token does not matter; \s*? allows spaces around
                            // the equals sign, and the value ends at the next double quote.
                            Match m2 = Regex.Match(m.Groups["all"].Value, @"display\s*?=\s*?""(?<display>.*?)""", RegexOptions.IgnoreCase);
                            if (m2.Success)
                            {
                                display = m2.Groups["display"].Value;
                            }

                            string url = null;
                            m2 = Regex.Match(m.Groups["all"].Value, @"url\s*?=\s*?""(?<url>.*?)""", RegexOptions.IgnoreCase);
                            if (m2.Success)
                            {
                                url = m2.Groups["url"].Value;
                            }
                            // A token without a url attribute is left in the text unchanged and
                            // produces no link.
                            if (url != null)
                            {
                                // When display is missing or blank, the trimmed URL itself becomes
                                // the visible link text.
                                display = (display == null || display.Trim() == String.Empty) ? url.Trim() : display.Trim();
                                // Replace swaps every copy of this exact token text at once, so a
                                // repeated token is already gone when its later match comes round,
                                // and the loop below then finds the existing links.
                                ll.Text = ll.Text.Replace(m.Groups["all"].Value, display);
                                // An empty display would match at every position, so linking is
                                // skipped for it.
                                linkStart1 = display.Length == 0 ? -1 : ll.Text.IndexOf(display);
                                // Every occurrence of the display text in the line that is not yet
                                // linked links to this URL, including matching plain text that
                                // comes before the token.
                                while (linkStart1 != -1)
                                {
                                    if (!IsLinked(ll, linkStart1, display.Length))
                                    {
                                        ll.Links.Add(linkStart1, display.Length, url.Trim());
                                    }
                                    // Searching again from one past the last hit also finds
                                    // overlapping copies, but IsLinked turns those away once the
                                    // first one is linked.
                                    linkStart1 = ll.Text.IndexOf(display, linkStart1 + 1);
                                }
                            }
                        }
                        this.borderpan.Controls.Add(ll);

                        i++;
                        // Advancing by the fixed height stacks the rows with no gap, so the third
                        // step starts at 152 with the numbers above.
                        linkTop += ll.Height;
                    }
                }
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// base.Dispose still disposes the child controls when disposing is true; components
			// only covers designer-created non-visual parts.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labWizard = new Syvetix.Controls.LabelGradient();
			this.labAutoMail = new Syvetix.Controls.LabelGradient();
			this.pantop = new System.Windows.Forms.Panel();
			this.splithor = new System.Windows.Forms.Splitter();
			this.panmain = new System.Windows.Forms.Panel();
			this.bCancel = new System.Windows.Forms.Button();
			this.lkBasic = new System.Windows.Forms.LinkLabel();
			this.butclose = new System.Windows.Forms.Button();
			this.borderpan = new Syvetix.Controls.BorderPanel();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.pantop.SuspendLayout();
			this.panmain.SuspendLayout();
			this.SuspendLayout();
			// 
			// labWizard
			// 
			this.labWizard.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.labWizard.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
			this.labWizard.GradientColorTwo = System.Drawing.Color.FromArgb(((System.Byte)(116)), ((System.Byte)(165)), ((System.Byte)(206)));
			this.labWizard.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this.labWizard.Location = new System.Drawing.Point(264, 0);
			this.labWizard.Name = "labWizard";
			this.labWizard.Size = new System.Drawing.Size(256, 56);
			this.labWizard.TabIndex = 0;
			this.labWizard.Text = "Instructions";
			this.labWizard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labAutoMail
			// 
			this.labAutoMail.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.labAutoMail.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
			this.labAutoMail.GradientColorTwo = System.Drawing.Color.FromArgb(((System.Byte)(116)), ((System.Byte)(165)), ((System.Byte)(206)));
			this.labAutoMail.Location = new System.Drawing.Point(0, 0);
			this.labAutoMail.Name = "labAutoMail";
			this.labAutoMail.Size = new System.Drawing.Size(272, 56);
			this.labAutoMail.TabIndex = 1;
			this.labAutoMail.Text = "Manual Filing";
			this.labAutoMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pantop
			// 
			this.pantop.Controls.Add(this.labWizard);
			this.pantop.Controls.Add(this.labAutoMail);
			this.pantop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pantop.Location = new System.Drawing.Point(0, 0);
			this.pantop.Name = "pantop";
			this.pantop.Size = new System.Drawing.Size(522, 56);
			this.pantop.TabIndex = 2;
			// 
			// splithor
			// 
			this.splithor.Dock = System.Windows.Forms.DockStyle.Top;
			this.splithor.Location = new System.Drawing.Point(0, 56);
			this.splithor.Name = "splithor";
			this.splithor.Size = new System.Drawing.Size(522, 3);
			this.splithor.TabIndex = 3;
			this.splithor.TabStop = false;
			// 
			// panmain
			// 
			this.panmain.Controls.Add(this.bCancel);
			this.panmain.Controls.Add(this.lkBasic);
			this.panmain.Controls.Add(this.butclose);
			this.panmain.Controls.Add(this.borderpan);
			this.panmain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panmain.Location = new System.Drawing.Point(0, 59);
			this.panmain.Name = "panmain";
			this.panmain.Size = new System.Drawing.Size(522, 260);
			this.panmain.TabIndex = 4;
			// 
			// bCancel
			// 
			this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.ForeColor = System.Drawing.Color.Black;
			this.bCancel.Location = new System.Drawing.Point(432, 216);
			this.bCancel.Name = "bCancel";
			this.bCancel.TabIndex = 15;
			this.bCancel.Text = "Cancel";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// lkBasic
			// 
			this.lkBasic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lkBasic.Location = new System.Drawing.Point(16, 16);
			this.lkBasic.Name = "lkBasic";
			this.lkBasic.Size = new System.Drawing.Size(488, 48);
			this.lkBasic.TabIndex = 14;
			this.lkBasic.TabStop = true;
			this.lkBasic.Text = "Before submitting your return manually via the Internet, you must Save a Copy of y" +
				"our electronic file.  After you\'ve saved a copy of your file, please follow the " +
				"instructions below.  Once finished, click Close to exit the wizard.";
			this.lkBasic.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkBasic_LinkClicked);

			// 
			// butclose
			// 
			this.butclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butclose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.butclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butclose.ForeColor = System.Drawing.Color.Black;
			this.butclose.Location = new System.Drawing.Point(352, 216);
			this.butclose.Name = "butclose";
			this.butclose.TabIndex = 2;
			this.butclose.Text = "Close";
			this.butclose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// borderpan
			// 
			this.borderpan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.borderpan.BackColor = System.Drawing.Color.White;
			this.borderpan.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(153)));
			this.borderpan.BorderPadding = 5;
			this.borderpan.BorderWidth = 3;
			this.borderpan.Location = new System.Drawing.Point(0, 0);
			this.borderpan.Name = "borderpan";
			this.borderpan.Size = new System.Drawing.Size(520, 256);
			this.borderpan.TabIndex = 13;
			// 
			// sfd
			// 
			this.sfd.Filter = "All Files (*.*) | *.*";
			this.sfd.Title = "Save File";

			// 
			// ManualInternetWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(522, 319);
			this.Controls.Add(this.panmain);
			this.Controls.Add(this.splithor);
			this.Controls.Add(this.pantop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ManualInternetWizard";
			this.ShowInTaskbar = false;
			this.Text = "Syvetix E-File Wizard";
			this.pantop.ResumeLayout(false);
			this.panmain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Reports whether the range [start, start+length) overlaps any existing link, with both
        /// ranges treated as half-open. For example, a link at 5 of length 4 covers 5 to 8. A
        /// candidate at 8 overlaps it, because 8 &lt; 9 and 5 &lt; 8 + length. A candidate at 9
        /// does not.
        /// </summary>
        private static bool IsLinked(LinkLabel ll, int start, int length)
        {
            foreach (LinkLabel.Link l in ll.Links)
            {
                if (start < l.Start + l.Length && l.Start < start + length)
                {
                    return true;
                }
            }
            return false;
        }

        private void butClose_Click(object sender, EventArgs e)
        {
			// This returns OK even though the designer sets this button's DialogResult to Cancel.
			this.DialogResult = DialogResult.OK;
			this.Close();
        }

        private void generic_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A link with no data is treated as a request to save the e-file copy. Any other link
            // data is opened as a URL.
            if (e.Link.LinkData == null)
            {
                // Unlike lkBasic_LinkClicked, this path does not preset sfd.FileName and does not
                // check that the source exists first; a missing file surfaces through the catch
                // below.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        File.Copy(this.mi.FileName, sfd.FileName, true);
                    }
                    catch (Exception ex)
                    {
                        // The exception message is shown to the user, and the dialog stays open.
                        MessageBox.Show("Unable to save a copy of your electronic file due to " +
                            "the following error: " + ex.Message, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                return;
            }
            try
            {
                // A URL passed to Process.Start opens in the default browser under .NET Framework.
                System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
            }
            catch (Exception ex)
            {
                ex.ToString();
                // The message repeats the link data so the user can open it by hand; the form
                // stays open.
                MessageBox.Show(String.Format("Unable to open the following link: {0}.", e.Link.LinkData.ToString()),
                    "Error Opening Link", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // Matches the button's designer DialogResult, so a caller's ShowDialog sees Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void lkBasic_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If the source file is missing, nothing happens and no message is shown.
            if (!File.Exists(this.mi.FileName))
            {
                return;
            }
            // The dialog proposes the source file's name without its directory, leaving the folder
            // to the user.
            sfd.FileName = System.IO.Path.GetFileName(this.mi.FileName);
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // An existing file at the chosen path is overwritten.
                    File.Copy(this.mi.FileName, sfd.FileName, true);
                }
                catch (Exception)
                {
                    // The full source path is given so the user can copy the file by hand. This
                    // uses an Information icon, whereas generic_LinkClicked reports the same
                    // failure with an Error icon and the exception text.
                    MessageBox.Show("An error occurred saving a copy of your electronic file.  Please manually" +
                        " copy the file " + this.mi.FileName + " to the desired location.", "Unable to Save E-File",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
	}
}
