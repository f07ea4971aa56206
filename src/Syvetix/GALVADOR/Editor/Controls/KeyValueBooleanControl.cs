/*
 * Shows one boolean field as a right-aligned caption beside a check box, reports each toggle to
 * the base class and returns the field name with the box's current state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syvetix.GALVADOR.Editor.Controls
{
	public class KeyValueBooleanControl : BaseKeyValueControl
	{
		private IContainer components = null;

		public Label Label;

		private ErrorProvider ErrorProvider;

		public CheckBox CheckBox;

		public KeyValueBooleanControl(string name, bool value, string dataType, bool readOnly) : base(name, value, dataType, readOnly)
		{
			this.InitializeComponent();
			this.Label.Text = PTSEditorUtils.SplitFieldNameOnCamelCase(name);
			this.CheckBox.Checked = value;
			// The handler is attached only after the starting value is set, so loading the value
			// raises no change notification.
			this.CheckBox.CheckStateChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
		}

		public KeyValueBooleanControl()
		{
			this.InitializeComponent();
		}

		private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The old value is taken as the negation of the new one; e.g. checking the box reports
			// false to true.
			this.NotifyValueChanged(this.FieldName, !this.CheckBox.Checked, this.CheckBox.Checked);
		}

		public override KeyValuePair<string, object> GetCurrentValue()
		{
			KeyValuePair<string, object> keyValuePair = new KeyValuePair<string, object>(this.FieldName, this.CheckBox.Checked);
			return keyValuePair;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.Label = new Label();
			this.ErrorProvider = new ErrorProvider(this.components);
			this.CheckBox = new CheckBox();
			((ISupportInitialize)this.ErrorProvider).BeginInit();
			base.SuspendLayout();
			this.Label.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25f);
			this.Label.Location = new System.Drawing.Point(3, 5);
			this.Label.Name = "Label";
			this.Label.Size = new System.Drawing.Size(176, 14);
			this.Label.TabIndex = 0;
			this.Label.Text = "testtet e etrser";
			this.Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.ErrorProvider.ContainerControl = this;
			this.CheckBox.AutoSize = true;
			this.CheckBox.Location = new System.Drawing.Point(258, 5);
			this.CheckBox.Name = "CheckBox";
			this.CheckBox.Size = new System.Drawing.Size(15, 14);
			this.CheckBox.TabIndex = 1;
			this.CheckBox.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.CheckBox);
			base.Controls.Add(this.Label);
			base.Margin = new Padding(0, 3, 0, 3);
			base.Name = "KeyValueBooleanControl";
			base.Size = new System.Drawing.Size(300, 22);
			((ISupportInitialize)this.ErrorProvider).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
