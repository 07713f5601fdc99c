// Stand-in for DevExpress (not served by any registry here): DevExpress.XtraTab, a TabControl and
// its TabPages.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page) { Page = page; }

        public XtraTabPage Page { get; }
    }

    public class XtraTabPage : TabPage
    {
        public ItemImageOptions ImageOptions { get; } = new ItemImageOptions();
    }

    public class TabTransition
    {
        public DefaultBoolean AllowTransition { get; set; }
    }

    /// <summary>SelectedPageChanged is raised once per change of page, whether the user clicked a
    /// tab or code set SelectedTabPage.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage actual, pendiente;

        public BorderStyles BorderStyle { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public TabTransition Transition { get; } = new TabTransition();

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                // The designer picks the page before adding the pages; EndInit applies it then.
                if (!TabPages.Contains(value)) { pendiente = value; return; }
                SelectedTab = value;
                Notificar();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Notificar();
        }

        private void Notificar()
        {
            var nueva = SelectedTabPage;
            if (nueva == actual) return;
            actual = nueva;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(nueva));
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (pendiente != null && TabPages.Contains(pendiente)) SelectedTab = pendiente;
            pendiente = null;
            actual = SelectedTabPage;
        }
    }
}
