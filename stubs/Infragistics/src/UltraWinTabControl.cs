// Stand-in for Infragistics.Win.UltraWinTabControl and Infragistics.Win.UltraWinEditors (Infragistics
// NetAdvantage UltraTabControl and UltraComboEditor, a vendor library no registry serves), built on
// a WinForms TabControl (each UltraTab's page control moves into a TabPage) and a ComboBox.
// Only the members the tree calls.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle
    {
        Default,
        Flat,
        PropertyPage,
        Wizard,
        Office2003,
        VisualStudio2005,
        Office2007
    }

    public enum ViewStyle
    {
        Default,
        Standard,
        Office2003,
        VisualStudio2005,
        Office2007
    }

    /// <summary>The panel that holds one tab's controls.</summary>
    public class UltraTabPageControl : Panel
    {
    }

    /// <summary>The panel of controls shown on every tab.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public UltraTabPageControl TabPage { get; set; }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly List<UltraTab> items = new List<UltraTab>();
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public UltraTab this[int index] { get { return items[index]; } }
        public int Count { get { return items.Count; } }

        public void Add(UltraTab tab)
        {
            items.Add(tab);
            owner.AddPage(tab);
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
                Add(tab);
        }

        public IEnumerator<UltraTab> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class UltraTabControl : Panel, ISupportInitialize
    {
        private readonly TabControl tabControl = new TabControl();

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            tabControl.Dock = DockStyle.Fill;
            Controls.Add(tabControl);
        }

        public Appearance Appearance { get; set; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public UltraTabsCollection Tabs { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void AddPage(UltraTab tab)
        {
            TabPage page = new TabPage(tab.Text);
            if (tab.TabPage != null)
            {
                // The page keeps its designed size, so its anchored controls stay where the designer put them.
                page.Size = tab.TabPage.Size;
                tab.TabPage.Dock = DockStyle.Fill;
                page.Controls.Add(tab.TabPage);
            }
            tabControl.TabPages.Add(page);
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraComboEditor : ComboBox
    {
    }
}
