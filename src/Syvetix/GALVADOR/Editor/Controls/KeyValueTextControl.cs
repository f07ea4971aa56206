/*
 * Edits one named field as a labeled masked text box whose display text is formatted with a
 * composite format string such as "{0:N0}". The constructor fills the label and the formatted
 * value. Entering the box strips commas and dollar signs so the number can be edited raw.
 * Validating parses numeric types, formats them again or shows an error and keeps the focus, then
 * refreshes the parent form's error labels. GetCurrentValue turns the text back into an int, a
 * decimal or a string.
 */
namespace Syvetix.GALVADOR.Editor.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Syvetix.GALVADOR.Editor;

    public partial class KeyValueTextControl : BaseKeyValueControl
    {
        /// <summary>
        /// Indicates if a value for this control is required.
        /// </summary>
        private bool Required;

        /// <summary>
        /// Used to format the displayed value of the control.
        /// </summary>
        private string DisplayFormat;

        /// <summary>
        /// Constructor for the textbox control. Use for general.
        /// </summary>
        /// <param name="name">the field name</param>
        /// <param name="value">the field value</param>
        /// <param name="dataType">the field data type</param>
        /// <param name="readOnly">if the control is read only</param>
        /// <param name="required">determines if a value is required for the control</param>
        /// <param name="displayFormat">format of the control when display or saving</param>
        public KeyValueTextControl(string name, object value, string dataType, bool readOnly, bool required, string displayFormat)
            : base(name, value, dataType, readOnly)
        {
            InitializeComponent();

            Required = required;
            DisplayFormat = displayFormat;
            Label.Text = PTSEditorUtils.SplitFieldNameOnCamelCase(name);
            // The display format must be a composite format string; with "{0:N0}" and 1234 the box
            // shows "1,234" in a culture that groups digits with commas.
            TextBox.Text = string.Format(displayFormat, value);
            TextBox.ReadOnly = readOnly;

        }

        /// <summary>
        /// Empty constructor for designer
        /// </summary>
        public KeyValueTextControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the field name with a typed value. For "System.Int32", "$1,234" is stripped to
        /// "1234" and gives 1234; text that does not parse gives 0, because TryParse leaves its
        /// output at zero on failure. Any other type returns the raw text.
        /// </summary>
        public override KeyValuePair<string, object> GetCurrentValue()
        {
            string currentValue = TextBox.Text;

            KeyValuePair<string, object> returnValue = new KeyValuePair<string, object>("", null);
            if (DataType == "System.Int32")
            {
                currentValue = currentValue.Replace(",", "").Replace("$", "");

                int i = 0;
                Int32.TryParse(currentValue, out i);

                returnValue = new KeyValuePair<string, object>(this.FieldName, i);
            }
            else if (DataType == "System.Decimal")
            {
                currentValue = currentValue.Replace(",", "").Replace("$", "");

                decimal d = 0;
                decimal.TryParse(currentValue, out d);

                returnValue = new KeyValuePair<string, object>(this.FieldName, d);
            }
            else
            {
                returnValue = new KeyValuePair<string, object>(this.FieldName, currentValue);
            }
            return returnValue;
        }

        /// <summary>
        /// For numeric types, the text is stripped, parsed and formatted again with DisplayFormat.
        /// A parse failure sets the error, clears IsValid and cancels validation so the focus stays
        /// in the box; it also returns before the form's error labels are refreshed. An empty
        /// numeric box fails parsing, so it gets the format message rather than the required
        /// message.
        /// </summary>
        private void TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string currentValue = TextBox.Text;

            IsValid = true;

            if (DataType == "System.Int32")
            {
                currentValue = currentValue.Replace(",", "").Replace("$", "");
                int i = 0;
                if (Int32.TryParse(currentValue, out i))
                {
                    TextBox.Text = string.Format(DisplayFormat, i);
                }
                else
                {
                    errorProvider1.SetError(TextBox, "Information must be entered in integer format.");
                    IsValid = false;
                    e.Cancel = true;
                    return;
                }
            }
            else if (DataType == "System.Decimal")
            {
                currentValue = currentValue.Replace(",", "").Replace("$", "");
                decimal d = 0;
                if (decimal.TryParse(currentValue, out d))
                {
                    TextBox.Text = string.Format(DisplayFormat, d);
                }
                else
                {
                    errorProvider1.SetError(TextBox, "Information must be entered in decimal format.");
                    IsValid = false;
                    e.Cancel = true;
                    return;
                }
            }
            // The required check runs on the text as formatted again, and any other outcome clears
            // the error icon.
            if (Required == true && string.IsNullOrEmpty(TextBox.Text))
            {
                errorProvider1.SetError(TextBox, "This is a required field");
                IsValid = false;
            }
            else
            {
                errorProvider1.SetError(TextBox, null);
            }
            this.UpdateFormErrors();
        }

        private void UpdateFormErrors()
        {
            // Form error labels are refreshed only when the control is hosted in a PTSEditForm.
            if (this.ParentForm is PTSEditForm)
            {
                PTSEditForm pForm = (PTSEditForm)this.ParentForm;
                pForm.UpdateFormErrorLables();
            }
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            // Removing separators and the currency sign on entry lets the user edit the plain
            // number; Validating applies the format again on leaving the box.
            if (DataType == "System.Int32" || DataType == "System.Decimal")
            {
                TextBox.Text = TextBox.Text.Replace(",", "").Replace("$", "");
            }
        }
    }
}
