/*
 * Provides a fixed-size WinForms base control for editing one named field, holding its name, data
 * type, read-only and validity flags. Subclasses report edits through NotifyValueChanged, which
 * raises ValueChanged with the old and new values. AdditionalControlInfo2 pairs such a control
 * with a category from its enum.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syvetix.GALVADOR.Editor.Controls
{
    public class AdditionalControlInfo2
    {
        public enum AdditionalInfoType
        {
            EParameter,
            Company, // main company
            StateCompany, // part of state
            LocalCompany // part of local code
        }
        public AdditionalControlInfo2(BaseKeyValueControl editControl, AdditionalInfoType infoType)
        {
            this.EditControl = editControl;
            this.InfoType = infoType;
        }
        public BaseKeyValueControl EditControl;
        public AdditionalInfoType InfoType { get; set; }
    }

    public class BaseKeyValueControl : UserControl
    {
        public delegate void ValueChangedEventHandler(string fieldName, object oldValue, object newValue);
        public event ValueChangedEventHandler ValueChanged;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider ErrorProvider;

        public string FieldName { get; set; }
        public string DataType { get; set; }
        public bool ReadOnly { get; set; }
        public bool IsValid { get; set; }

        public BaseKeyValueControl() { }
        /// <summary>
        /// Only this constructor runs InitializeComponent, so the parameterless one leaves
        /// components and ErrorProvider null and IsValid false.
        /// </summary>
        public BaseKeyValueControl(string name, object value, string dataType, bool readOnly)
        {
            InitializeComponent();
            IsValid = true;
            DataType = dataType;
            FieldName = name;
            ReadOnly = readOnly;
        }

        /// <summary>
        /// Returns an empty name and null value unless a subclass overrides it.
        /// </summary>
        public virtual KeyValuePair<string, object> GetCurrentValue()
        {
            return new KeyValuePair<string, object>("", null);
        }

        protected void NotifyValueChanged(string fieldName, object oldValue, object newValue)
        {
            // ValueChanged is null while no handler is attached, so this check avoids a
            // NullReferenceException.
            if (ValueChanged != null)
                ValueChanged(fieldName, oldValue, newValue);
        }

        protected override void Dispose(bool disposing)
        {
            // components is null after parameterless construction, hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes pin the control at 298 by 33 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ErrorProvider
            // 
            this.ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ErrorProvider.ContainerControl = this;
            // 
            // BaseKeyValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.MaximumSize = new System.Drawing.Size(298, 33);
            this.MinimumSize = new System.Drawing.Size(298, 33);
            this.Name = "BaseKeyValueControl";
            this.Size = new System.Drawing.Size(298, 33);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
