/*
 * Shows one date field as a caption beside a short-format date picker and returns the field name
 * with the picker's value on request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syvetix.GALVADOR.Editor.Controls
{
	public class KeyValueDateTimeControl : BaseKeyValueControl
	{
		private IContainer components = null;

		public Label Label;

		private ErrorProvider ErrorProvider;

		public DateTimePicker DateTimePicker;

		public KeyValueDateTimeControl(string name, DateTime value, string dataType, bool readOnly) : base(name, value, dataType, readOnly)
		{
			this.InitializeComponent();
			this.Label.Text = PTSEditorUtils.SplitFieldNameOnCamelCase(name);
			// DateTime.MinValue is below the earliest date a DateTimePicker accepts, so it is
			// swapped for that minimum; any other value passes through unchanged.
			this.DateTimePicker.Value = ((value == DateTime.MinValue) ? DateTimePicker.MinimumDateTime : value);
		}

		public KeyValueDateTimeControl()
		{
			this.InitializeComponent();
		}

		public override KeyValuePair<string, object> GetCurrentValue()
		{
			KeyValuePair<string, object> keyValuePair = new KeyValuePair<string, object>(this.FieldName, this.DateTimePicker.Value);
			return keyValuePair;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				// The ErrorProvider was created with components as its container, so disposing
				// components also disposes it.
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.Label = new Label();
			this.ErrorProvider = new ErrorProvider(this.components);
			this.DateTimePicker = new DateTimePicker();
			((ISupportInitialize)this.ErrorProvider).BeginInit();
			base.SuspendLayout();
			this.Label.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label.Location = new System.Drawing.Point(2, 3);
			this.Label.Name = "Label";
			this.Label.Size = new System.Drawing.Size(176, 18);
			this.Label.TabIndex = 0;
			this.Label.Text = "testtet e etrser";
			this.Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.ErrorProvider.ContainerControl = this;
			this.DateTimePicker.Format = DateTimePickerFormat.Short;
			this.DateTimePicker.Location = new System.Drawing.Point(184, 1);
			this.DateTimePicker.Name = "DateTimePicker";
			this.DateTimePicker.Size = new System.Drawing.Size(91, 20);
			this.DateTimePicker.TabIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.DateTimePicker);
			base.Controls.Add(this.Label);
			base.Margin = new Padding(0, 3, 0, 3);
			base.Name = "KeyValueDateTimeControl";
			base.Size = new System.Drawing.Size(300, 24);
			((ISupportInitialize)this.ErrorProvider).EndInit();
			base.ResumeLayout(false);
		}
	}
}
