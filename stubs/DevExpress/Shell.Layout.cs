// Stand-in for DevExpress (not served by any registry here): DevExpress.XtraLayout. The layout
// control keeps its child controls at the bounds the designer gave them; the layout items only
// hold their settings, and an item's visible Text is drawn to the left of its control.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Imitates XtraLayout's item tree as holders of settings; LayoutControl is an auto-scrolling
    /// panel whose one layout job is painting captions, walking Root and nested groups on each
    /// paint, whereas the real control also sizes and places the items.
    /// </summary>
    public enum LayoutType { Vertical, Horizontal }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class BaseLayoutItem : ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Utils.Padding Padding { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class SimpleSeparator : BaseLayoutItem { }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public Utils.LayoutType DefaultLayoutType { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControl()
        {
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public LayoutControlGroup Root { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Root != null) DibujarTextos(e.Graphics, Root);
        }

        private void DibujarTextos(Graphics g, LayoutControlGroup grupo)
        {
            foreach (var item in grupo.Items)
            {
                if (item is LayoutControlGroup subgrupo)
                    DibujarTextos(g, subgrupo);
                else if (item is LayoutControlItem li && li.TextVisible && !string.IsNullOrEmpty(li.Text)
                         && li.Control != null && li.Control.Parent == this)
                {
                    var c = li.Control;
                    // TextSize.Width 60 beside a control at Left 100 gives a right-aligned caption
                    // box from x 32 to 96.
                    var area = new Rectangle(c.Left - li.TextSize.Width - 8, c.Top, li.TextSize.Width + 4, c.Height);
                    TextRenderer.DrawText(g, li.Text, Font, area, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
