/*
 * A check box placed over a form image holds one form field as a checked or unchecked state.
 * InitFormCheckBox reads a BoxInfo and sets the colour, name, value, editability, description,
 * tilde-split factor list, lock state, mapping and proportional placement, then calls
 * FormBoxUtils.LocateFormBox. SetValue accepts null, a string or a bool. When the state changes
 * and the box has a parent, it raises NewValueSet with the old and new states before applying
 * them. SetError and ClearError swap the colour and tooltip and report entering or leaving the
 * error colour to the grandparent MetaBox. The equation, format and recalculation members return
 * null or do nothing.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using utils;

namespace Syvetix.Cosmos
{
	internal class FormCheckBox : CheckBox, IFormBox
	{

		/// <summary>
		/// Restores the normal background unless the box shows the error colour, so an error
		/// highlight survives a recolour pass.
		/// </summary>
		public void ReColor()
		{
				if (BackColor != FormBoxUtils.errcolor) 
				{
					BackColor = FormBoxUtils.normcolor;
				}
		}

		private ToolTip tt;

		private bool common;

		public string error;
		private string fname;
		private ArrayList targetlist;
		private string desc;
		private string mapped;

		public FormCheckBox()
		{
			tt = new ToolTip();

			CheckAlign = ContentAlignment.MiddleCenter;
		}

		public void InitFormCheckBox(BoxInfo bi, bool common, Size actimagesize, Size curimagesize, bool GlobalReadOnly)
		{
			// Unlike SetError, this only colours the box; it sets no tooltip and does not notify
			// the parent.
			if(bi.error != null && bi.error != "")
			{
				BackColor = FormBoxUtils.errcolor;
			}
			else
			{
				BackColor = FormBoxUtils.normcolor;
			}

			if(bi.boxid != null) Name = bi.boxid;
			else
			{
				string msg = "The form contains a check box field with no ID.  This field can not be loaded.";
				throw(new Exception(msg));
			}
			fname = bi.name;

			// at this point we're assuming the form has already passed muster.
			this.common = common;

			SetValue(bi.val);
			Enabled = bi.userEditable;
			desc = bi.desc;
			if(bi.factor != null) 
			{
				// break apart the target string into individual items.
				targetlist = new ArrayList();
				char[] factorchars = "~".ToCharArray();
                // For example, "A~B~C" gives three entries, A, B and C, and "A~~B" keeps an empty
                // string between them.
                Array.ForEach(bi.factor.Split(factorchars), s => targetlist.Add(s));
            }
			else
				targetlist = null;

			// With AutoCheck off, clicks leave the state unchanged while the box stays enabled;
			// the lock test is case-sensitive, so only values starting with uppercase "T" lock.
			if(GlobalReadOnly) AutoCheck = false;
			else if(bi.locked != null && bi.locked.StartsWith("T")) AutoCheck = false;
			else AutoCheck = true;

			mapped = bi.map;

			PerLoc = new PointF(bi.px, bi.py); 
			PerSize = new PointF(bi.pdx, bi.pdy);
			Oriented = true;
            FormBoxUtils.LocateFormBox(this, curimagesize);
		}

		#region IFormBoxFunctions Members

		public bool Common 
		{
			get { return common; }
		}

		public string Alignment
		{
			get
			{
				// Reports left alignment even though the constructor centres the check mark.
				return "Left";
			}
		}

		public void SetError(string errdesc)
		{
			Color oldcolor = BackColor;
			BackColor = FormBoxUtils.errcolor;
			ForeColor = FormBoxUtils.normTextColor;

			error = errdesc;
			tt.SetToolTip(this, errdesc);
			// Only a change into the error colour is reported, so repeated SetError calls notify
			// once; the cast requires the grandparent to be a MetaBox.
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
			BackColor = FormBoxUtils.normcolor;
			ForeColor = FormBoxUtils.normTextColor;

			error=null;
			tt.SetToolTip(this, desc);
			if(oldcolor == FormBoxUtils.errcolor && (Parent != null))
			{
				((MetaBox)(Parent.Parent)).ErrorStatusChanged(this, false);
			}
		}

		public string FName
		{
			get
			{
				return fname;
			}
		}

		public void SetEditableStatus(bool val)
		{
			Enabled = val;
		}

		public void ApplyFormat()
		{
			// deliberately ignored.
		}

		public void Recalculate(Hashtable factorhash, Hashtable unusedhash, string groupvar)
		{
			// dormant, will not do anything.
		}

		public ArrayList TargetList
		{
			get {return targetlist;}
		}

		public string Eqn
		{
			get { return null; }
		}

		public string MinVal
		{
			get{ return null;}
		}

		public Control AsControl
		{
			get
			{
				return this;
			}
		}

		public string Desc
		{
			get {return desc; }
		}

		public string RenderText
		{
			get 
			{
				// Renders as "X" when checked and a single space otherwise; SetValue reads "X"
				// back as checked.
				if(Checked) return "X";
				else return " ";
			}
		}

		public string Mapped
		{
			get { return mapped;}
		}

		private NewValueSetDelegate NewValueSetDel;
		public event NewValueSetDelegate NewValueSet
		{
			// The handlers are kept in NewValueSetDel so SetValue can test for it and invoke it
			// directly.
			add {NewValueSetDel = (NewValueSetDelegate) Delegate.Combine(NewValueSetDel, value);}
			remove { NewValueSetDel = (NewValueSetDelegate ) Delegate.Remove(NewValueSetDel, value);}
		}

		#endregion

		#region IFormBoxValueFunctions Members

		public void SetValue(object o)
		{
			bool newchecked = false;
			// Null unchecks the box without raising NewValueSet, even when it was checked.
			if(o == null) 
			{
				Checked = false;
				return;
			}

            if (o is string)
            {
                string str = (string)o;
                // Only exact, case-sensitive "T", "True", "X" or "1" check the box, so "true" or
                // "Y" unchecks it; a value that is neither string nor bool makes the cast below
                // throw.
                if (str == "T" || str == "True" || str == "X" || str == "1") newchecked = true;
                else newchecked = false;
            }
            else
            {
                bool val = (bool)o;
                newchecked = val;
            }
            

			if(newchecked != Checked)
			{
				if(NewValueSetDel != null && Parent != null) 
				{
					// Both states are passed as "True"/"False" and the event fires before Checked
					// changes, so handlers still see the old state on the control.
					NewValueSetDel(this, Checked.ToString(), newchecked.ToString());
				}
				Checked = newchecked;
			}
		}

		public object GetValue()
		{
			return Checked;
		}

		#endregion

		#region IFormBoxSizeFunctions Members

		public void RelocateSelf()
		{
            FormBoxUtils.RelocateFormBox(this);            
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
		private PointF perloc;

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
		private PointF persize;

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
		private bool oriented;

        #endregion
        
        #region IFormBox Members

        public string Format
        {
            get { return null; }
        }

        #endregion
    
    }

}
