/*
 * A rich-text box placed over a form image holds one form value as text. InitFormTextBox fills it
 * from a BoxInfo: default and stripped value, read-only state, tilde-split factors, error state,
 * equation and alignment. It places the box through FormBoxUtils.LocateFormBox and, unless px or
 * py is negative or both exceed 1.9, switches to a borderless single line with a fitted font. Key
 * filtering limits Currency and Integer boxes to digits, one leading minus and, for Currency only,
 * one period. SetValue formats text through FormBoxUtils.ApplyFormat and raises NewValueSet on
 * change; Recalculate routes a computed decimal through it. Colours follow focus, read-only and
 * error states, and error transitions go to the grandparent MetaBox.
 */
using System;
using System.Web;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using utils;

namespace Syvetix.Cosmos
{
	internal class FormTextBox : RichTextBox, IFormBox
	{
		private ToolTip tt;

		private ArrayList targetlist;
		private string eqn;
		private string minvalue;
		private string fname;
		private bool common;
		private HorizontalAlignment halign;
		private string format;
		public string error;

		/// <summary>
		/// Leaves boxes in error or read-only alone, so their colours are kept.
		/// </summary>
		public void ReColor()
		{
				if (BackColor != FormBoxUtils.errcolor && !ReadOnly) 
				{
					BackColor = FormBoxUtils.normcolor;
				}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			// Fires whenever change occurs.  
			base.OnTextChanged (e);
		}

		public new void Dispose()
		{
			AsControl.Dispose();
			base.Dispose ();
		}

		public FormTextBox()
		{
			MaxLength = 50;
			KeyDown += new KeyEventHandler(_KeyDown);

			tt = new ToolTip();
		}

		private void _KeyDown(object sender, KeyEventArgs e)
		{
			if (((IFormBox)sender).Name == "A11") sender.ToString();
			// Only the "Currency" and "Integer" formats filter keys; any other or a null format
			// accepts every key.
			switch(format)
			{
				case "Currency":
				case "Integer":
					switch(e.KeyCode)
					{
						case Keys.Back:
						case Keys.Return:
						case Keys.Delete:
							break;
						case Keys.NumPad0:
						case Keys.NumPad1:
						case Keys.NumPad2:
						case Keys.NumPad3:
						case Keys.NumPad4:
						case Keys.NumPad5:
						case Keys.NumPad6:
						case Keys.NumPad7:
						case Keys.NumPad8:
						case Keys.NumPad9:
							break;
						case Keys.OemMinus:
						case Keys.Subtract:
							// A minus is blocked if the text already has one or the caret is not
							// at the start; for example, "12" with the caret at 0 accepts it and
							// becomes "-12".
							if(Text.IndexOf("-") != -1) e.SuppressKeyPress = true;
							if(SelectionStart > 0) e.SuppressKeyPress = true;
							break;

						case Keys.OemPeriod:
						case Keys.Decimal:
							// A period passes only for Currency, and only once.
							if(format != "Currency") e.SuppressKeyPress = true;
							if(Text.IndexOf(".") != -1) e.SuppressKeyPress = true;
							break;

						case Keys.D0:
						case Keys.D1:
						case Keys.D2:
						case Keys.D3:
						case Keys.D4:
						case Keys.D5:
						case Keys.D6:
						case Keys.D7:
						case Keys.D8:
						case Keys.D9:
							break;

						case Keys.Shift:
						case Keys.Control:
						case Keys.ControlKey:
						case Keys.ShiftKey:
						case Keys.Left:
						case Keys.Up:
						case Keys.Right:
						case Keys.Down:
							break;

						default:
							e.SuppressKeyPress = true;
							break;
					}
					break;
			}
			// Blocking relies only on SuppressKeyPress, so the key otherwise goes on to normal
			// processing.
			e.Handled = false;
		}

		/// <summary>
		/// Initializes the formbox and sets all up accordingly.
		/// </summary>
		public void InitFormTextBox(BoxInfo bi, bool common, Size actimagesize, Size curimagesize, bool GlobalReadOnly)
		{
			error = null;

			BackColor = FormBoxUtils.normcolor;

			if(bi.boxid == null) 
			{
				string msg = "The form contained a formbox with no ID.  It will not be added.";
				throw(new Exception(msg));
			}

			// at this point we're assuming the form has already passed muster.

			this.common = common;

			fname = bi.name;

			if(bi.defval != null)
			{
				// The default fills only a null or empty value and is written into bi.val before
				// stripping, so stripping applies to it too.
				if(bi.val == null || bi.val == "") bi.val = bi.defval;
			}

			if(bi.stripchars != null && bi.val != null)
			{
				string blanks = bi.stripchars;
				foreach(char c in blanks)
				{
					// Every character listed in stripchars is removed from the value, e.g. "$,"
					// turns "$1,200" into "1200". A null value is left as it is.
					bi.val = bi.val.Replace(c.ToString(),"");
				}
			}

			Name = bi.boxid;
			Text = bi.val;
			ReadOnly = bi.userEditable?false:true;
			
			PerLoc = new PointF(bi.px, bi.py) ;
			PerSize = new PointF(bi.pdx, bi.pdy);

			Oriented = true;

            FormBoxUtils.LocateFormBox(this, curimagesize);

			format = bi.format;
			if(bi.factor != null) 
			{
				// break apart the target string into individual items.
				targetlist = new ArrayList();
				char[] factorchars = "~".ToCharArray();
                Array.ForEach(bi.factor.Split(factorchars), s => targetlist.Add(s));
            }
			else
				targetlist = null;

			if(GlobalReadOnly)
			{
				ReadOnly = true;
			}
			else
			{
				// The lock test is case-insensitive for T or Y, so "yes" or "True" make the box
				// read-only.
				if(bi.locked != null && (bi.locked.ToUpper().StartsWith("T") || bi.locked.ToUpper().StartsWith("Y")))
					ReadOnly = true;
				else
				{
					if(!bi.userEditable)
						ReadOnly = true;
					else
						ReadOnly = false;
				}
			}

			desc = bi.desc;
			// This runs after ReadOnly is final, so ClearError chooses the disabled colours for
			// read-only boxes.
			if(bi.error == null || bi.error == "") 
			{
				ClearError();
			}
			else
			{
				SetError(bi.error);
			}

			eqn = bi.equation;
			minvalue = bi.minvalue;
			halign = HorizontalAlignment.Left;
			// Any other justification, including null, stays left.
			if(bi.justification == "Right") halign = HorizontalAlignment.Right;
			if(bi.justification == "Center") halign = HorizontalAlignment.Center;
			SelectionAlignment = halign;

			mapped = bi.map;

			// for all the tests here, we're concerned with relative measure.
			// assume base sizes are always positive.
			if(bi.px < 0 || bi.py < 0) return;
			// For example, px=2 and py=3 return here and keep the multiline layout, while px=0.4
			// and py=0.2 go on to the single-line layout.
			if(bi.px > 1.9 && bi.py > 1.9) return;

			// now multilines are out.
			oriented = false;
			Multiline = false;
			// if we're not multiline, border just does not work.  breaks the layout.
			BorderStyle = BorderStyle.None;

            if (bi.boxid.ToUpper().IndexOf("FOR") != -1 || bi.boxid == "eForeignCity" || bi.boxid == "eForeignState")
                bi.ToString();
			try
			{
				Font oldfont = Font;
				Graphics g = CreateGraphics();
				// The usable area is the box's share of the current image divided by 1.1; for
				// example, a 1000×800 image with pdx 0.2 and pdy 0.05 gives 200×40, then 181×36.
				Size useablearea = new Size((int)((curimagesize.Width * bi.pdx)/1.1f), (int)((curimagesize.Height * bi.pdy)/1.1f));
				Font newfont = FormBoxUtils.GetAppropFont(useablearea, g, Text);
				Font = newfont;
				g.Dispose();
			}
			catch(Exception ex)
			{
				// If measuring fails, the box keeps its previous font.
				ex.ToString();
			}
		}


		protected override void OnEnter (EventArgs ea)
		{
			base.OnEnter (ea);
			try
			{
				// Only editable boxes not in error take the focus highlight; OnLeave restores the
				// normal colour under the same test.
				if(!ReadOnly)
				{
					if(BackColor != FormBoxUtils.errcolor)
						BackColor = FormBoxUtils.highlight;
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}
		}

		protected override void OnLeave (EventArgs ea)
		{
			base.OnLeave (ea);

			try
			{
				if(!ReadOnly)
				{
					if(BackColor != FormBoxUtils.errcolor)
						BackColor = FormBoxUtils.normcolor;
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}
		}

		#region IFormBoxMathFunctions Members

		public ArrayList TargetList
		{
			get
			{
				return this.targetlist;
			}
		}

		public string Eqn
		{
			get
			{
				return this.eqn;
			}
		}

		public string MinVal
		{
			get
			{
				return minvalue;
			}
		}

		public void Recalculate(Hashtable factorhash, Hashtable unusedfactors, string groupvar)
		{
			try
			{
				// The decimal goes through SetValue, so the format applies and NewValueSet fires;
				// if formatting fails, SetValue has already shown the unformatted text before the
				// exception is caught here.
				decimal val = FormBoxUtils.RecalculateFormBox(this, factorhash, unusedfactors, groupvar);
				SetValue(val.ToString());
			}
			catch(Exception ex)
			{
				ex.ToString();
			}
		}

		#endregion

		#region IFormBoxFunctions Members

		public Control AsControl
		{
			get 
			{
				return this;
			}
		}

		public void SetEditableStatus(bool val)
		{
			// This changes only ReadOnly; colours stay until ClearError or ReColor runs.
			ReadOnly = !val;
		}

		public string FName
		{
			get {return this.fname;}
		}

		public bool Common
		{
			get { return this.common; }
		}

		public string Alignment
		{
			get
			{
				if(halign == HorizontalAlignment.Left) return "Left";
				if(halign == HorizontalAlignment.Right) return "Right";
				if(halign == HorizontalAlignment.Center) return "Center";
				return null;
			}
		}

		public string Format
		{
			get { return this.format; }
		}

		#endregion

		#region IFormBoxSizeFunctions Members


		public void RelocateSelf()
		{
			// Relocates itself based on the size of the parent.
            FormBoxUtils.RelocateFormBox(this);
			// Now recalculate the font size as well, just in case we have resized significantly.
			Graphics g = Graphics.FromHwnd(Handle);
			// Refits the font to the box's new size with the same 1.1 margin used at
			// initialisation.
			Font newFont = FormBoxUtils.GetAppropFont(new Size((int)(Width/1.1), (int)(Height/1.1)), g, this.Text);
			this.Font = newFont;
			g.Dispose();
		}

		private NewValueSetDelegate NewValueSetDel;
		public event NewValueSetDelegate NewValueSet
		{
			add {NewValueSetDel = (NewValueSetDelegate) Delegate.Combine(NewValueSetDel, value);}
			remove { NewValueSetDel = (NewValueSetDelegate ) Delegate.Remove(NewValueSetDel, value);}
		}


		public PointF PerLoc
		{
			get
			{
				return perloc;
			}
			set
			{
				perloc = value;
			}
		}
		PointF perloc ;

		public PointF PerSize
		{
			get
			{
				return persize;
			}

			set
			{
				persize = value;
			}
		}
		PointF persize;

		public bool Oriented
		{
			get
			{
				return oriented;
			}
			set
			{
				oriented = value;
			}
		}
		bool oriented = false;
		#endregion

		private string desc;
		public string Desc
		{
			get {return desc; }
		}

		public string RenderText
		{
			get {return this.Text; }
		}

		public string Mapped
		{
			get {return this.mapped;}
		}
		private string mapped;

		#region IFormBoxValueFunctions Members

		public void SetValue(object val)
		{
			// The value must be a string or null.
			string s = (string)val;
			if(format != null)
			{
				try
				{
					s = FormBoxUtils.ApplyFormat(format, s);
				}
				catch(Exception ex)
				{
					// On a formatting failure the raw string is shown and rethrown, so NewValueSet
					// is not raised.
					Text = s;
					throw (ex);
				}
			}

			// Handlers receive the old and new text before Text changes, and the justification is
			// applied again to the replaced text.
			if(Text != s)
			{
				if(NewValueSetDel != null && Parent != null) 
				{
					NewValueSetDel(this, Text, s);
				}
			
				Text = s;
				SelectionAlignment = halign;
			}
		}

		public object GetValue()
		{
			return Text;
		}

		#endregion

		#region IFormBoxFunctions Members

		public void SetError(string errdesc)
		{
			Color oldcolor = BackColor;
			
			BackColor = FormBoxUtils.errcolor;
			ForeColor = FormBoxUtils.normTextColor;

			error = errdesc;
			// Clears the earlier tooltip before showing the error text.
			tt.RemoveAll();
			tt.SetToolTip(this, errdesc);

			if(oldcolor != FormBoxUtils.errcolor && (Parent != null)) 
			{
                ((MetaBox)(Parent.Parent)).ErrorStatusChanged(this, true);
			}
		}

		public string Error 
		{
			get { return error; }
		}

		public void ClearError()
		{
			Color oldcolor = BackColor;
			// Read-only boxes take the disabled colours instead of the normal ones.
			if(ReadOnly)
			{
				BackColor = FormBoxUtils.disabledColor;
				ForeColor = FormBoxUtils.disabledTextColor;
			}
			else
			{
				BackColor = FormBoxUtils.normcolor;
				ForeColor = FormBoxUtils.normTextColor;
			}

			error=null;
			tt.RemoveAll();
			tt.SetToolTip(this, desc);
			if(oldcolor == FormBoxUtils.errcolor && (Parent != null)) 
			{
                ((MetaBox)(Parent.Parent)).ErrorStatusChanged(this, false);
			}
		}

		#endregion
	}
}
