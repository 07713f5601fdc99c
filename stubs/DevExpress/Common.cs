// Stand-in for DevExpress (not served by any registry here): the shared look types of
// DevExpress.Utils, a collection that tells its owner of every change, and the base form and
// message box of DevExpress.XtraEditors.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum ToolTipAnchor { Default, Object, Cursor }

    /// <summary>A Collection that tells its owner about every change.</summary>
    public class ColeccionAvisada<T> : Collection<T>
    {
        internal Action Cambio;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Cambio?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Cambio?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Cambio?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Cambio?.Invoke(); }
    }

    /// <summary>How a value is shown: FormatString applied through string.Format("{0:...}").</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;

        public string GetDisplayText(object value)
        {
            if (value == null || value is System.DBNull) return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            try { return string.Format("{0:" + FormatString + "}", value); }
            catch (System.FormatException) { return value.ToString(); }
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is ignored here, while DevExpress keeps it in the shortcut's Key.
        /// </summary>
        public KeyShortcut(Keys key) { }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A plain Form.</summary>
    public class XtraForm : Form
    {
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
    }

    public class FormIconOptions
    {
        public bool ShowIcon { get; set; } = true;
        public Icon Icon { get; set; }
    }

    /// <summary>Shows a MessageBox with the same arguments.</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// Both overloads show the standard Windows Forms message box, where DevExpress shows its
        /// own skinned XtraMessageBox.
        /// </summary>
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }
}
