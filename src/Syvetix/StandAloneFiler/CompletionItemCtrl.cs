/*
 * Shows one required item that needs completing: a sentence naming what is needed and for whom, a
 * hint about why the current value fails, and a text box holding that value. The constructor that
 * takes an item builds the sentence in two steps. It spaces out the node name, then turns the
 * item's '~'-separated stack string into a chain of 'a X with a Y of Z' phrases through
 * ParseStack. It then picks the hint from the item's error text. Edits in the text box are written
 * straight back to the item's Value, so the control and the item share that value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTix;

namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Summary description for CompletionItemCtrl.
	/// </summary>
	public class CompletionItemCtrl : UserControl
	{
		/// <summary>
		/// Holds the 'what is required for whom' sentence, or the item's raw error text when no
		/// hint matches.
		/// </summary>
		private Label labWhat;
		private TextBox txtValue;
		private Splitter splitter1;
		/// <summary>
		/// Italic grey hint explaining why the value is rejected.
		/// </summary>
		private Label labName;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		/// <summary>
		/// Item being shown; also the target that txtValue_TextChanged writes edits into.
		/// </summary>
		private CompleteItem ci = null;

		public CompletionItemCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        public CompletionItemCtrl(CompleteItem ci)
            : this()
		{
			// Assigned before txtValue.Text is set below, because that assignment raises
			// TextChanged, which writes into ci.
			this.ci = ci;

			// When the node itself is an EIN, SSN or TIN, ParseStack is told so and may take the
			// identifying value from a third colon-separated part instead.
			List<string> keyNames = new List<string>() { "EIN", "SSN", "TIN" };

			string whatsType = ParseStack(ci.StackString , keyNames.Contains(ci.NodeName.Trim()));

			// A trailing lowercase 's' alone marks the name as plural, e.g. Wages gives 'Wages are
			// required for ...'.
			bool plural = ci.NodeName.EndsWith("s");
			string str = "";
			for (int i = 0; i < ci.NodeName.Length; i++)
			{
				// A space goes before an uppercase letter only when it sits between two lowercase
				// letters, so EmployerAssessmentRate becomes Employer Assessment Rate, while
				// TotalEIN stays whole because its E is followed by an uppercase I.
				if (Char.IsUpper(ci.NodeName[i]) && i - 1 >= 0 && Char.IsLower(ci.NodeName[i - 1]) && i + 1 < ci.NodeName.Length && Char.IsLower(ci.NodeName[i + 1]))
				{
					str += " ";
				}
				str += ci.NodeName[i];
			}
			if (plural) labWhat.Text = str + " are required for " + whatsType;
			else labWhat.Text = "A " + str + " is required for " + whatsType;

			// The checks run in order, so a default-value error or an empty value wins over the
			// numeric and date hints.
			if (ci.Error.IndexOf("default value") != -1 || ci.Value == null || ci.Value.Trim() == string.Empty) 
			{
				labName.Text = "No value could be found.";
			}
			else if (ci.Error.IndexOf("round") != -1 || ci.Error.IndexOf("numeric") != -1)
			{
				labName.Text = "This value must be numeric.";
			}
			else if (ci.Error.IndexOf("contain a date") != -1)
			{
				labName.Text = "This value must be a valid date.";
			}
			else
			{
				// With no known hint, the sentence built above is replaced by the item's error
				// text and labName keeps its empty text.
				labWhat.Text = ci.Error;
			}


			txtValue.Text = ci.Value;
		}


        /// <summary>
        /// Splits the stack on '~', skips blank chunks, and turns each chunk of the form Name[Attr:
        /// Value] into a phrase, joining phrases with ' from ' and ending with a period. Example:
        /// ~Company[EIN: 123456789]~Person[SSN: 123456789] gives 'a Company with a EIN of
        /// 12-3456789 from a Person with a SSN of 123-45-6789.'. An empty stack returns just '.'.
        /// </summary>
        private string ParseStack(string stackstring, bool isMissingEinSsnTin)
        {
            string nameStringForThereOrFrom = string.Empty;
            string[] stackSplit = stackstring.Split('~');
            foreach (string stackChunk in stackSplit)
            {
                if (stackChunk.Trim() != string.Empty) //the first one is empty
                {
                    string name = null;
                    string allParenthesisStuff = null;
                    string[] splitParenthesisStuff = null;
                    string attributeName = null;
                    string attributeValue = null;
                    // Any parse failure, such as a bracket with no colon after it, is swallowed;
                    // the fields set before the failure still drive the phrase below, so a missing
                    // value leads to the 'unknown' wording.
                    try
                    {
                        if (stackChunk.IndexOf("[") > -1)
                        {
                            name = stackChunk.Substring(0, stackChunk.IndexOf("["));
                            allParenthesisStuff = stackChunk.Substring(stackChunk.IndexOf("["));
                            splitParenthesisStuff = allParenthesisStuff.Split(':');
                            attributeName = splitParenthesisStuff[0].Replace("[", string.Empty).Trim();
                            attributeValue = splitParenthesisStuff[1].Replace("]", string.Empty).Replace(",", string.Empty).Trim();

                            // With isMissingEinSsnTin set and at least three colon parts whose
                            // second part contains 'name', the lowercased second part becomes the
                            // attribute name. The third part, stripped of ']' and one trailing
                            // comma, becomes the value.
                            if (isMissingEinSsnTin && splitParenthesisStuff.Length > 2 && attributeValue.ToLower().Contains("name"))
                            {
                                attributeName = attributeValue.ToLower();
                                attributeValue = splitParenthesisStuff[2].Replace("]", string.Empty);
                                if (attributeValue.EndsWith(","))
                                {
                                    attributeValue = attributeValue.Remove(attributeValue.LastIndexOf(','));
                                }
                            }
                            //given a value such as [Person: EIN, 123456789], we are going to parse this to do string formatting stuff
                            if (attributeName != string.Empty && attributeValue != string.Empty && attributeValue.Length == 9)
                            {
                                switch (attributeName.Trim().ToUpper())
                                {
                                    case "TIN":
                                        break;
                                    case "EIN":
                                        attributeValue = attributeValue.Insert(2, "-");
                                        break;
                                    case "SSN":
                                        attributeValue = attributeValue.Insert(3, "-").Insert(6, "-");
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Chunks named Submitter add nothing to the sentence.
                    if (name != null && name.Trim() != string.Empty && name != "Submitter")
                    {
                        name = name.Trim();
                        if (attributeName == null || attributeName.Trim() == string.Empty || attributeValue == null || attributeValue.Trim() == string.Empty)
                        {
                            // A Company with no usable attribute is dropped, while any other name
                            // becomes 'an unknown Name'.
                            if (name != "Company")
                            {
                                if (nameStringForThereOrFrom != string.Empty) nameStringForThereOrFrom += " from ";
                                nameStringForThereOrFrom += "an unknown " + name;
                            }
                        }
                        else
                        {
                            if (nameStringForThereOrFrom != string.Empty) nameStringForThereOrFrom += " from ";
                            string determiner = "a";
                            // The article is 'an' only for names starting with a capital E, O, A
                            // or I; a U or lowercase start gets 'a'.
                            if (name.StartsWith("E") || name.StartsWith("O") || name.StartsWith("A") || name.StartsWith("I")) determiner = "an";
                            nameStringForThereOrFrom += determiner + " " + name + " with a " + attributeName + " of " + attributeValue;
                        }
                    }


                }
            }
            nameStringForThereOrFrom += ".";
            return nameStringForThereOrFrom;
        }


        /// <summary>
        /// Same as the two-argument overload, without taking an EIN/SSN/TIN value from a third
        /// colon part.
        /// </summary>
        private string ParseStack(string stackstring)
		{
			string nameStringForThereOrFrom = string.Empty;
			string[] stackSplit = stackstring.Split('~');
			foreach (string stackChunk in stackSplit)
			{
				if (stackChunk.Trim() != string.Empty) //the first one is empty
				{
					string name = null;
					string allParenthesisStuff = null;
					string[] splitParenthesisStuff = null;
					string attributeName = null;
					string attributeValue = null;
					try
					{
						if(stackChunk.IndexOf("[") > -1 )
						{
							name = stackChunk.Substring(0, stackChunk.IndexOf("["));
							allParenthesisStuff = stackChunk.Substring(stackChunk.IndexOf("["));
							splitParenthesisStuff = allParenthesisStuff.Split(':');
							attributeName = splitParenthesisStuff[0].Replace("[", string.Empty).Trim();
							attributeValue = splitParenthesisStuff[1].Replace("]", string.Empty).Replace(",",string.Empty).Trim();

							//given a value such as [Person: EIN, 123456789], we are going to parse this to do string formatting stuff
							if (attributeName != string.Empty && attributeValue != string.Empty && attributeValue.Length == 9)
							{
								switch (attributeName.Trim().ToUpper())
								{
									case "TIN":
										break;
									case "EIN":
										attributeValue = attributeValue.Insert(2, "-");
										break;
									case "SSN":
										attributeValue = attributeValue.Insert(3, "-").Insert(6, "-");
										break;
									default:
										break;
								}								
							}
						}
					}
					catch
					{
					}

					if( name != null && name.Trim() != string.Empty && name != "Submitter" )
					{
						name = name.Trim();
						if( attributeName == null || attributeName.Trim() == string.Empty || attributeValue == null || attributeValue.Trim() == string.Empty)
						{
							if (name != "Company")
							{
								if (nameStringForThereOrFrom != string.Empty) nameStringForThereOrFrom += " from ";
								nameStringForThereOrFrom += "an unknown " + name;
							}
						}
						else
						{
							if (nameStringForThereOrFrom != string.Empty) nameStringForThereOrFrom += " from ";
							string determiner = "a";
							if (name.StartsWith("E") || name.StartsWith("O") || name.StartsWith("A") || name.StartsWith("I")) determiner = "an";
							nameStringForThereOrFrom += determiner + " " + name + " with a " + attributeName + " of " + attributeValue;
						}
					}

					
				}
			}
			nameStringForThereOrFrom += ".";
			return nameStringForThereOrFrom;
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.labWhat = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.labName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labWhat
            // 
            this.labWhat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.labWhat.Location = new System.Drawing.Point(8, 0);
            this.labWhat.Name = "labWhat";
            this.labWhat.Size = new System.Drawing.Size(408, 32);
            this.labWhat.TabIndex = 0;
            this.labWhat.Text = "A Employer Assesment rate iis required for a compnay with EIN 132546874 orchaoeus" +
                "aoth sthoasethasothue sathe suathoesu tahosue ";
            this.labWhat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtValue.Location = new System.Drawing.Point(8, 32);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(136, 20);
            this.txtValue.TabIndex = 2;
            this.txtValue.Text = "";
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Black;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 55);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(424, 1);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // labName
            // 
            this.labName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labName.ForeColor = System.Drawing.Color.DimGray;
            this.labName.Location = new System.Drawing.Point(152, 32);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(264, 23);
            this.labName.TabIndex = 4;
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CompletionItemCtrl
            // 
            this.Controls.Add(this.labName);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.labWhat);
            this.Name = "CompletionItemCtrl";
            this.Size = new System.Drawing.Size(424, 56);
            this.Load += new System.EventHandler(this.CompletionItemCtrl_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void txtValue_TextChanged(object sender, EventArgs e)
		{
			// Keeps the item's Value in step with every edit, including the initial text set in
			// the constructor.
			ci.Value = txtValue.Text;
		}


		private void CompletionItemCtrl_Load(object sender, EventArgs e)
		{
		}
	}
}
