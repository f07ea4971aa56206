// Stand-in for the DevExpress WinForms library (a component library that is not served here):
// only the types and members that the advanced mode editors use, with the same names, working on WinForms.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public IFormatProvider Format { get; set; }

        /// <summary>
        /// The value as FormatString shows it: a composite format ("{0:c}") or a plain one ("c").
        /// </summary>
        public string GetDisplayText(object value)
        {
            // FormatType is never read here, so FormatString is applied even when FormatType is
            // None, unlike DevExpress, where FormatString takes effect only when FormatType is not
            // None. A plain "c" is wrapped as "{0:c}", a composite "{0:c}" is used as it stands,
            // and an empty or null FormatString gives "{0}".
            string format = String.IsNullOrEmpty(FormatString) ? "{0}" : FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            return String.Format(Format, format, value);
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            Click = click;
        }

        public string Caption { get; set; }
        public EventHandler Click { get; set; }
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
    }

    public class DXPopupMenu
    {
        private readonly DXMenuItemCollection items = new DXMenuItemCollection();
        public DXMenuItemCollection Items { get { return items; } }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; }
        public bool UseWindowsXPTheme { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { Standard, HideTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
    }

    public class ComboBoxItemCollection : List<object>
    {
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using System.ComponentModel;
    using DevExpress.XtraEditors.Controls;

    /// <summary>
    /// How a grid column edits its cells; the grid picks its cell type from the kind of item.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public bool AutoHeight { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCheckEdit : RepositoryItem { }

    public class RepositoryItemTextEdit : RepositoryItem { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        public EditorButtonCollection Buttons { get { return buttons; } }
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
        public ComboBoxItemCollection Items { get { return items; } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
        public LookUpColumnInfoCollection Columns { get { return columns; } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public object DataSource { get; set; }
    }

    /// <summary>
    /// A date cell; a value equal to NullDate shows as NullText.
    /// </summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public object NullDate { get; set; }
        public string NullText { get; set; }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }
}
