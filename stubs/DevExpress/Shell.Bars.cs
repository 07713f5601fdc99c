// Stand-in for DevExpress (not served by any registry here): the ribbon, its items and the status
// bar of DevExpress.XtraBars. The ribbon is a TabControl with one ToolStrip per page; the status
// bar is a StatusStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }

    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum CheckBoxVisibility { None, BeforeText, AfterText }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs { }

    public class BarItemCollection : List<BarItem> { }

    public class BarItemLinkCollection : List<BarItem> { }

    /// <summary>An item shown as one ToolStrip entry per place it is linked to; Caption, Hint and
    /// Visibility changes reach every entry.</summary>
    public class BarItem
    {
        private string caption, hint;
        private BarItemVisibility visibilidad;
        private readonly List<ToolStripItem> vistas = new List<ToolStripItem>();

        public int Id { get; set; }
        public string Name { get; set; }
        public ItemImageOptions ImageOptions { get; } = new ItemImageOptions();
        /// <summary>
        /// PaintStyle and RibbonStyle are held only: CrearVista puts every ribbon entry's image
        /// above its caption, unlike DevExpress, where SmallWithText and SmallWithoutText give a
        /// small image beside the caption or with no caption.
        /// </summary>
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public bool VisibleInSearchMenu { get; set; } = true;

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get => caption;
            set { caption = value; foreach (var v in vistas) v.Text = value; }
        }

        public string Hint
        {
            get => hint;
            set { hint = value; foreach (var v in vistas) v.ToolTipText = value; }
        }

        public BarItemVisibility Visibility
        {
            get => visibilidad;
            set { visibilidad = value; foreach (var v in vistas) v.Visible = value != BarItemVisibility.Never; }
        }

        protected IEnumerable<ToolStripItem> Vistas => vistas;

        internal ToolStripItem CrearVista(bool enBarraEstado)
        {
            ToolStripItem vista;
            if (enBarraEstado)
                vista = new ToolStripStatusLabel { Image = ImageOptions.Image };
            else
                vista = new ToolStripButton
                {
                    Image = ImageOptions.LargeImage ?? ImageOptions.Image,
                    TextImageRelation = TextImageRelation.ImageAboveText,
                    AutoToolTip = false
                };
            vista.Text = caption;
            vista.ToolTipText = hint;
            vista.Visible = visibilidad != BarItemVisibility.Never;
            // A disabled entry (its own or its group's) does not click.
            vista.Click += (s, e) => { if (vista.Enabled) AlHacerClic(); };
            Preparar(vista);
            vistas.Add(vista);
            return vista;
        }

        protected virtual void Preparar(ToolStripItem vista) { }

        internal virtual void AlHacerClic() => ItemClick?.Invoke(this, new ItemClickEventArgs());
    }

    public class BarButtonItem : BarItem { }

    public class BarStaticItem : BarItem { }

    /// <summary>Keeps Checked; a click flips it. Every change, by code or click, raises CheckedChanged.</summary>
    public class BarCheckItem : BarItem
    {
        private bool marcado;

        public CheckBoxVisibility CheckBoxVisibility { get; set; }

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get => marcado;
            set
            {
                if (marcado == value) return;
                marcado = value;
                foreach (var v in Vistas) Preparar(v);
                CheckedChanged?.Invoke(this, new ItemClickEventArgs());
            }
        }

        public bool BindableChecked
        {
            get => Checked;
            set => Checked = value;
        }

        protected override void Preparar(ToolStripItem vista)
        {
            if (vista is ToolStripButton boton) boton.Checked = marcado;
        }

        internal override void AlHacerClic()
        {
            Checked = !Checked;
            base.AlHacerClic();
        }
    }

    public class BarToggleSwitchItem : BarCheckItem { }

    /// <summary>Skin picker: an inert entry.</summary>
    public class SkinDropDownButtonItem : BarItem
    {
        /// <summary>
        /// This item never lists or applies skins in this stub, unlike DevExpress, where it opens a
        /// menu of skins and switches the application to the one picked.
        /// </summary>
        public SkinDropDownButtonItem() { Caption = "Tema"; }
    }

    /// <summary>Theme gallery: an inert entry.</summary>
    public class RibbonGalleryBarItem : BarItem { }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public enum RibbonItemStyles { Default, Large, SmallWithText, SmallWithoutText }

    public enum RibbonPageGroupItemsLayout { Default, OneRow, TwoRows, ThreeRows }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public class RibbonEmptyAreaImageOptions
    {
        public Padding ImagePadding { get; set; }
    }

    public class RibbonPageCollection : List<RibbonPage> { }

    public class RibbonPageGroupCollection : List<RibbonPageGroup> { }

    /// <summary>The ribbon: a tab per page, docked at the top. Its pages and status bar are built
    /// when the designer code ends (EndInit), from what it set.</summary>
    public class RibbonControl : TabControl, ISupportInitialize
    {
        private bool construido;

        public RibbonControl() { Dock = DockStyle.Top; }

        public BarItemCollection Items { get; } = new BarItemCollection();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RibbonEmptyAreaImageOptions EmptyAreaImageOptions { get; } = new RibbonEmptyAreaImageOptions();
        public int MaxItemId { get; set; }
        public int OptionsMenuMinWidth { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        /// <summary>
        /// ShowApplicationButton and ToolbarLocation are held only, as this stub draws no
        /// application button or quick access toolbar, unlike DevExpress, which shows, moves or
        /// hides these by their values.
        /// </summary>
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public RibbonPage SelectedPage
        {
            get => SelectedTab as RibbonPage;
            set => SelectedTab = value;
        }

        public void BeginInit() { }

        public void EndInit()
        {
            // Only the first EndInit builds anything, so pages, groups and item links added
            // afterwards never show in this stub, unlike DevExpress, where ribbon pages and links
            // added at run time appear.
            if (construido) return;
            construido = true;
            int alto = 0;
            foreach (var pagina in Pages)
            {
                alto = Math.Max(alto, pagina.Construir());
                TabPages.Add(pagina);
            }
            StatusBar?.Construir();
            Height = alto + 34;
        }
    }

    public class RibbonPage : TabPage
    {
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        public int MergeOrder { get; set; }

        /// <summary>Lays the groups' items on one ToolStrip, a separator between groups; returns its height.</summary>
        internal int Construir()
        {
            var barra = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
            foreach (var grupo in Groups)
            {
                if (barra.Items.Count > 0) barra.Items.Add(new ToolStripSeparator());
                grupo.Construir(barra);
            }
            Controls.Add(barra);
            return barra.PreferredSize.Height;
        }
    }

    /// <summary>A group of items; Enabled enables or disables its items.</summary>
    public class RibbonPageGroup
    {
        private bool habilitado = true;
        private readonly List<ToolStripItem> vistas = new List<ToolStripItem>();

        public string Name { get; set; }
        /// <summary>
        /// Text is held but never shown in this stub, unlike DevExpress, where it is the caption
        /// drawn beneath the group's items.
        /// </summary>
        public string Text { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonPageGroupItemsLayout ItemsLayout { get; set; }

        public bool Enabled
        {
            get => habilitado;
            set { habilitado = value; foreach (var v in vistas) v.Enabled = value; }
        }

        internal void Construir(ToolStrip barra)
        {
            foreach (var item in ItemLinks)
            {
                var vista = item.CrearVista(false);
                vista.Enabled = habilitado;
                vistas.Add(vista);
                barra.Items.Add(vista);
            }
        }
    }

    /// <summary>The status bar: each linked item's caption (and image); right-aligned items after a spring.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        private bool construido;

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }

        internal void Construir()
        {
            if (construido) return;
            construido = true;
            bool resorte = false;
            foreach (var item in ItemLinks)
            {
                if (item.Alignment == BarItemLinkAlignment.Right && !resorte)
                {
                    Items.Add(new ToolStripStatusLabel { Spring = true });
                    resorte = true;
                }
                Items.Add(item.CrearVista(true));
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            Construir();
            base.OnHandleCreated(e);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.Internal
{
    public class RepositoryItemRibbonSearchEdit : RepositoryItemButtonEdit { }
}
