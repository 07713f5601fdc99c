// Stand-in for DevExpress (not served by any registry here): the editors, labels, buttons and
// panels of DevExpress.XtraEditors, built on the plain Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, Style3D }

    public enum ButtonPredefines { Glyph, Combo, Clear, Close, Ellipsis }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum PaintStyles { Default, Light }

    /// <summary>Images of a button, item or page: held, and shown where the control can.</summary>
    public class ItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }

    public class EditorButtonImageOptions : ItemImageOptions { }

    /// <summary>A button of a button editor; held only (the combo shows its own drop-down arrow).</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
        }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    /// <summary>The items of a ComboBoxEdit: the drop-down list of its combo box.</summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBox.ObjectCollection lista;

        internal ComboBoxItemCollection(ComboBox combo) { lista = combo.Items; }

        public int Add(object item) => lista.Add(item);
        public void AddRange(object[] items) => lista.AddRange(items);
        public void Clear() => lista.Clear();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings; those that change the look are passed on to the owning control.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }
        public bool AllowFocused { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal Control Dueno;
        private bool contrasena, soloLectura;

        public bool UseSystemPasswordChar
        {
            get => contrasena;
            set { contrasena = value; if (Dueno is TextBox t) t.UseSystemPasswordChar = value; }
        }

        public bool ReadOnly
        {
            get => soloLectura;
            set { soloLectura = value; if (Dueno is TextBox t) t.ReadOnly = value; }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles estilo;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        /// <summary>DisableTextEditor makes a combo a pick-only list.</summary>
        public TextEditStyles TextEditStyle
        {
            get => estilo;
            set
            {
                estilo = value;
                if (Dueno is ComboBox c)
                    c.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        internal RepositoryItemComboBox(ComboBox combo)
        {
            Dueno = combo;
            Items = new ComboBoxItemCollection(combo);
        }

        public ComboBoxItemCollection Items { get; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum ImageAlignToText { None, LeftCenter, LeftTop, TopCenter, RightCenter }

    /// <summary>A Label that sizes itself to its text (unless AutoSizeMode says otherwise) and
    /// takes the font and colour of its Appearance.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode modo;

        public LabelControl() { AutoSize = true; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageAlignToText ImageAlignToText { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => modo;
            set { modo = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            Apariencia.Aplicar(this, Appearance);
            base.OnHandleCreated(e);
        }
    }

    /// <summary>A link-looking label: Click works as for any control; ToolTip shows on hover.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        private System.Windows.Forms.ToolTip globo;
        private string textoAyuda;

        public HyperlinkLabelControl()
        {
            ForeColor = Color.RoyalBlue;
            Font = new Font(Font, FontStyle.Underline);
            Cursor = Cursors.Hand;
        }

        public string ToolTip
        {
            get => textoAyuda;
            set { textoAyuda = value; (globo ?? (globo = new System.Windows.Forms.ToolTip())).SetToolTip(this, value); }
        }
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ItemImageOptions ImageOptions { get; } = new ItemImageOptions();
        public PaintStyles PaintStyle { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            Apariencia.Aplicar(this, Appearance);
            if (ImageOptions.Image != null && Image == null)
            {
                Image = ImageOptions.Image;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            base.OnHandleCreated(e);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borde;

        public new BorderStyles BorderStyle
        {
            get => borde;
            set { borde = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A horizontal line across the middle of its bounds, inside its Padding.</summary>
    public class SeparatorControl : Control, ISupportInitialize
    {
        public SeparatorControl() { SetStyle(ControlStyles.ResizeRedraw, true); }

        protected override void OnPaint(PaintEventArgs e)
        {
            int y = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, Padding.Left, y, Width - Padding.Right, y);
            base.OnPaint(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit { Dueno = this }; }

        public RepositoryItemTextEdit Properties { get; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>A ComboBox whose EditValue is the chosen item. Setting EditValue by code selects the
    /// matching item; picking an item sets EditValue; either way a change raises EditValueChanged once.</summary>
    public class ComboBoxEdit : ComboBox
    {
        private object valor;
        private bool sincronizando;

        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }

        public RepositoryItemComboBox Properties { get; }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => valor;
            set
            {
                // The item is selected again even for the same value, as the list may have been refilled.
                bool cambio = !Equals(valor, value);
                valor = value;
                sincronizando = true;
                try { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
                finally { sincronizando = false; }
                if (cambio) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // A list cleared by code leaves the value as it was.
            if (!sincronizando && SelectedIndex >= 0)
                EditValue = SelectedItem;
        }
    }

    internal static class Apariencia
    {
        internal static void Aplicar(Control control, AppearanceObject apariencia)
        {
            if (apariencia.Font != null) control.Font = apariencia.Font;
            if (!apariencia.ForeColor.IsEmpty) control.ForeColor = apariencia.ForeColor;
            if (!apariencia.BackColor.IsEmpty) control.BackColor = apariencia.BackColor;
        }
    }
}
