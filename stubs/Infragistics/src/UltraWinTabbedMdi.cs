// Stand-in for Infragistics.Win.UltraWinTabbedMdi and Infragistics.Win.UltraWinTabs (Infragistics
// NetAdvantage UltraTabbedMdiManager, a vendor library no registry serves), built on a WinForms
// ToolStrip docked at the top of the MDI parent: one tab button per MDI child, the child maximised so
// that it fills the tab area; clicking a tab activates the child, its context menu (built through
// InitializeContextMenu) closes it after TabClosing.
// Only the members the tree calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabSizing
    {
        Default,
        AutoSize,
        Fixed,
        Justified,
        Compressed,
        SizeToFit,
        TabsPerRow
    }

    public enum TabStyle
    {
        Default,
        Flat,
        PropertyPage,
        PropertyPageFlat,
        StateButtons,
        Office2003,
        VisualStudio2005,
        Office2007
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum MdiTabCloseAction
    {
        Default,
        None,
        Hide,
        Close
    }

    public enum ViewStyle
    {
        Default,
        Standard,
        Office2003,
        VisualStudio2005,
        Office2007
    }

    public class MdiTab
    {
        internal MdiTab(Form form)
        {
            Form = form;
        }

        public Form Form { get; private set; }
        public string Text { get { return Form.Text; } }
    }

    public class MdiTabContextMenuEventArgs : EventArgs
    {
        public MdiTabContextMenuEventArgs(MdiTab tab, ContextMenu contextMenu)
        {
            Tab = tab;
            ContextMenu = contextMenu;
        }

        public MdiTab Tab { get; private set; }
        public ContextMenu ContextMenu { get; private set; }
    }

    public class CancelableMdiTabEventArgs : CancelEventArgs
    {
        public CancelableMdiTabEventArgs(MdiTab tab)
        {
            Tab = tab;
        }

        public MdiTab Tab { get; private set; }
    }

    public delegate void MdiTabContextMenuEventHandler(object sender, MdiTabContextMenuEventArgs e);
    public delegate void CancelableMdiTabEventHandler(object sender, CancelableMdiTabEventArgs e);

    public class MdiTabGroupSettings
    {
        public DefaultableBoolean ShowTabListButton { get; set; }
        public UltraWinTabs.TabSizing TabSizing { get; set; }
        public int TabsPerRow { get; set; }
        public UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    public class MdiTabSettings
    {
        public Appearance TabAppearance { get; set; }
        public MdiTabCloseAction TabCloseAction { get; set; }
    }

    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private readonly ToolStrip strip = new ToolStrip();
        private readonly Dictionary<Form, ToolStripButton> tabs = new Dictionary<Form, ToolStripButton>();
        private Form mdiParent;

        public UltraTabbedMdiManager()
        {
            strip.Dock = DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Visible = false;
        }

        public UltraTabbedMdiManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event MdiTabContextMenuEventHandler InitializeContextMenu;
        public event CancelableMdiTabEventHandler TabClosing;

        /// <summary>
        /// These settings are only stored in this stub, so the strip shows its tab buttons in one
        /// row whatever TabSizing, TabStyle or TabsPerRow say; the library sizes and rows its tabs
        /// by them.
        /// </summary>
        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();
        public MdiTabSettings TabSettings { get; } = new MdiTabSettings();
        public bool UseMnemonics { get; set; }
        public ViewStyle ViewStyle { get; set; }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null)
                {
                    mdiParent.MdiChildActivate -= Parent_MdiChildActivate;
                    mdiParent.Controls.Remove(strip);
                }
                mdiParent = value;
                if (mdiParent != null)
                {
                    mdiParent.MdiChildActivate += Parent_MdiChildActivate;
                    mdiParent.Controls.Add(strip);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Parent_MdiChildActivate(object sender, EventArgs e)
        {
            foreach (Form child in mdiParent.MdiChildren)
            {
                if (tabs.ContainsKey(child))
                    continue;
                ToolStripButton button = new ToolStripButton(child.Text);
                button.Tag = child;
                TabSettings.TabAppearance?.ApplyTo(button);
                button.Click += (s, a) => ((Form)((ToolStripItem)s).Tag).Activate();
                button.MouseUp += Tab_MouseUp;
                child.TextChanged += (s, a) => button.Text = ((Form)s).Text;
                child.FormClosed += Child_FormClosed;
                child.WindowState = FormWindowState.Maximized;
                tabs.Add(child, button);
                strip.Items.Add(button);
            }
            foreach (KeyValuePair<Form, ToolStripButton> tab in tabs)
                tab.Value.Checked = tab.Key == mdiParent.ActiveMdiChild;
            strip.Visible = tabs.Count > 0;
        }

        private void Child_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form child = (Form)sender;
            if (tabs.TryGetValue(child, out ToolStripButton button))
            {
                strip.Items.Remove(button);
                tabs.Remove(child);
            }
            strip.Visible = tabs.Count > 0;
        }

        private void Tab_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            ToolStripButton button = (ToolStripButton)sender;
            MdiTab tab = new MdiTab((Form)button.Tag);
            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add(new MenuItem("&Close", (s, a) => CloseTab(tab)));
            InitializeContextMenu?.Invoke(this, new MdiTabContextMenuEventArgs(tab, menu));
            menu.Show(strip, strip.PointToClient(Control.MousePosition));
        }

        /// <summary>Closes the tab's form unless a TabClosing handler cancels.</summary>
        private void CloseTab(MdiTab tab)
        {
            CancelableMdiTabEventArgs args = new CancelableMdiTabEventArgs(tab);
            TabClosing?.Invoke(this, args);
            // Any action but None closes the form here, so Hide closes it too, while the library
            // only hides the form for Hide.
            if (!args.Cancel && TabSettings.TabCloseAction != MdiTabCloseAction.None)
                tab.Form.Close();
        }
    }
}
