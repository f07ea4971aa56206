using System;
using System.Collections;
using System.Windows.Forms;

namespace Syvetix.WizardControl
{
    /// <summary>
    /// The data a wizard's pages share. A state with Persist set is saved between runs by
    /// StateSavingBaseFactory, after BeforePersist has dropped what is only for the session.
    /// </summary>
    [Serializable]
    public class WizardState
    {
        private bool persist;

        public WizardState()
        {
        }

        public bool Persist
        {
            get { return persist; }
            set { persist = value; }
        }

        public virtual void BeforePersist()
        {
        }

        /// <summary>
        /// Restores the values of the named input controls under parent (text boxes, check and
        /// radio buttons, lists, dates and numbers) from values; with includeLabels, labels too.
        /// </summary>
        public static void LoadControls(Control parent, Hashtable values, bool includeLabels)
        {
            foreach (Control c in parent.Controls)
            {
                if (values.ContainsKey(c.Name))
                {
                    object v = values[c.Name];
                    if (c is CheckBox) ((CheckBox)c).Checked = (bool)v;
                    else if (c is RadioButton) ((RadioButton)c).Checked = (bool)v;
                    else if (c is DateTimePicker) ((DateTimePicker)c).Value = (DateTime)v;
                    else if (c is NumericUpDown) ((NumericUpDown)c).Value = (decimal)v;
                    else if (c is ComboBox && (int)v < ((ComboBox)c).Items.Count) ((ComboBox)c).SelectedIndex = (int)v;
                    else if (c is ListBox && (int)v < ((ListBox)c).Items.Count) ((ListBox)c).SelectedIndex = (int)v;
                    else if (c is TextBoxBase || (includeLabels && c is Label)) c.Text = (string)v;
                }
                LoadControls(c, values, includeLabels);
            }
        }

        /// <summary>
        /// Saves the values of the named input controls under parent into values.
        /// </summary>
        public static void SaveControls(Control parent, Hashtable values, bool includeLabels)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is CheckBox) values[c.Name] = ((CheckBox)c).Checked;
                else if (c is RadioButton) values[c.Name] = ((RadioButton)c).Checked;
                else if (c is DateTimePicker) values[c.Name] = ((DateTimePicker)c).Value;
                else if (c is NumericUpDown) values[c.Name] = ((NumericUpDown)c).Value;
                else if (c is ListControl) values[c.Name] = ((ListControl)c).SelectedIndex;
                else if (c is TextBoxBase || (includeLabels && c is Label)) values[c.Name] = c.Text;
                SaveControls(c, values, includeLabels);
            }
        }
    }
}
