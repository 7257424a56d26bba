// Stand-in for Infragistics.Win.UltraWinToolbars (Infragistics NetAdvantage UltraToolbarsManager, a
// vendor library no registry serves), built on a WinForms ToolStrip: each toolbar is a ToolStrip in
// its dock area, each tool a ToolStripButton named by the tool's key. SharedProps.Enabled/Visible
// enable and hide the button, a click raises the manager's ToolClick with the tool. Tools added to a
// toolbar of the manager are also held by the manager's Tools, by key and by index in the order
// added. Only the members the tree calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarStyle
    {
        Default,
        Office2000,
        OfficeXP,
        Office2003,
        VisualStudio2005,
        Office2007
    }

    public enum ToolDisplayStyle
    {
        DefaultForToolType,
        ImageOnlyOnToolbars,
        TextOnlyAlways,
        TextOnlyInMenus,
        ImageAndText
    }

    public enum DockedPosition
    {
        Top,
        Bottom,
        Left,
        Right,
        Floating
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    public class OptionSet
    {
        public OptionSet(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
    }

    public class OptionSetsCollection
    {
        private readonly List<OptionSet> items = new List<OptionSet>();

        public void Add(OptionSet optionSet)
        {
            items.Add(optionSet);
        }

        public int Count { get { return items.Count; } }
    }

    public class SettingsBase
    {
        public bool ForceSerialization { get; set; }
    }

    public class AppearancesSmall
    {
        public Appearance Appearance { get; set; }
    }

    public class SharedProps
    {
        private readonly ToolBase tool;
        private bool enabled = true;
        private bool visible = true;

        internal SharedProps(ToolBase tool)
        {
            this.tool = tool;
            AppearancesSmall = new AppearancesSmall();
        }

        public AppearancesSmall AppearancesSmall { get; private set; }
        public string Caption { get; set; }
        public string Category { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// Shortcut is only stored in this stub, so pressing the key raises no ToolClick, unlike
        /// the library, where a tool's shortcut clicks the tool.
        /// </summary>
        public Shortcut Shortcut { get; set; }
        public string ToolTipText { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; tool.UpdateItem(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; tool.UpdateItem(); }
        }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
        public bool RecentlyUsed { get; set; } = true;
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            Key = key;
            SharedProps = new SharedProps(this);
            InstanceProps = new InstanceProps();
        }

        public string Key { get; private set; }
        public SharedProps SharedProps { get; private set; }
        public InstanceProps InstanceProps { get; private set; }

        internal ToolStripItem Item { get; set; }

        internal void UpdateItem()
        {
            if (Item == null)
                return;
            Item.Enabled = SharedProps.Enabled;
            Item.Visible = SharedProps.Visible;
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> items = new List<ToolBase>();
        private readonly Action<ToolBase> added;

        internal ToolsCollection(Action<ToolBase> added)
        {
            this.added = added;
        }

        public ToolBase this[int index] { get { return items[index]; } }

        public ToolBase this[string key]
        {
            get
            {
                foreach (ToolBase tool in items)
                    if (tool.Key == key)
                        return tool;
                throw new KeyNotFoundException("Key not found: " + key);
            }
        }

        public int Count { get { return items.Count; } }

        public bool Exists(string key)
        {
            return items.Exists(t => t.Key == key);
        }

        public void Add(ToolBase tool)
        {
            items.Add(tool);
            added?.Invoke(tool);
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
                Add(tool);
        }

        public IEnumerator<ToolBase> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(tool => Manager?.AddRootTool(tool));
        }

        public string Key { get; private set; }
        public string Text { get; set; }
        /// <summary>
        /// DockedRow and DockedColumn are ignored here: the strips in a dock area stack in the
        /// order the toolbars were added, whereas the library places each toolbar by its row and
        /// column.
        /// </summary>
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public DockedPosition DockedPosition { get; set; } = DockedPosition.Top;
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool IsMainMenuBar { get; set; }
        public ToolsCollection Tools { get; private set; }

        internal UltraToolbarsManager Manager { get; set; }
    }

    public class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly List<UltraToolbar> items = new List<UltraToolbar>();
        private readonly UltraToolbarsManager manager;

        internal ToolbarsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public UltraToolbar this[int index] { get { return items[index]; } }
        public int Count { get { return items.Count; } }

        public void Add(UltraToolbar toolbar)
        {
            items.Add(toolbar);
            manager.AddToolbar(toolbar);
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
                Add(toolbar);
        }

        public IEnumerator<UltraToolbar> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private bool initializing;

        public UltraToolbarsManager()
        {
            Toolbars = new ToolbarsCollection(this);
            Tools = new ToolsCollection(null);
            OptionSets = new OptionSetsCollection();
            MenuSettings = new SettingsBase();
            ToolbarSettings = new SettingsBase();
            Appearance = new Appearance();
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        public Appearance Appearance { get; set; }
        public int DesignerFlags { get; set; }
        public ContainerControl DockWithinContainer { get; set; }
        public ImageList ImageListSmall { get; set; }
        public Size ImageSizeSmall { get; set; }
        public bool LockToolbars { get; set; }
        public OptionSetsCollection OptionSets { get; private set; }
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public ToolbarStyle Style { get; set; }
        public ToolbarsCollection Toolbars { get; private set; }
        /// <summary>Every tool of the manager's toolbars, in the order they were added.</summary>
        public ToolsCollection Tools { get; private set; }
        public SettingsBase MenuSettings { get; private set; }
        public SettingsBase ToolbarSettings { get; private set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            BuildToolbars();
        }

        internal void AddToolbar(UltraToolbar toolbar)
        {
            toolbar.Manager = this;
            foreach (ToolBase tool in toolbar.Tools)
                AddRootTool(tool);
            BuildToolbars();
        }

        internal void AddRootTool(ToolBase tool)
        {
            if (!Tools.Exists(tool.Key))
                Tools.Add(tool);
        }

        internal void AddDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area))
                dockAreas.Add(area);
            BuildToolbars();
        }

        /// <summary>Puts one ToolStrip per toolbar into the dock area of its side.</summary>
        private void BuildToolbars()
        {
            if (initializing)
                return;
            foreach (UltraToolbarsDockArea area in dockAreas)
            {
                area.Controls.Clear();
                foreach (UltraToolbar toolbar in Toolbars)
                {
                    // A toolbar docked as Floating matches no dock area, since the DockedPosition
                    // setter gives Floating no Dock, so it is never shown in this stub; the
                    // library shows it in its own window at FloatingLocation.
                    if (toolbar.DockedPosition != area.DockedPosition)
                        continue;
                    area.Controls.Add(BuildStrip(toolbar, area.DockedPosition));
                }
            }
        }

        private ToolStrip BuildStrip(UltraToolbar toolbar, DockedPosition position)
        {
            ToolStrip strip = new ToolStrip();
            strip.Name = toolbar.Key;
            strip.Text = toolbar.Text;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            // Flow wraps the buttons to a new row when the form is narrower than the toolbar.
            strip.Dock = DockStyle.Top;
            strip.LayoutStyle = position == DockedPosition.Left || position == DockedPosition.Right
                ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.Flow;
            if (!ImageSizeSmall.IsEmpty)
                strip.ImageScalingSize = ImageSizeSmall;
            Appearance.ApplyTo(strip);
            foreach (ToolBase tool in toolbar.Tools)
            {
                if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                ToolStripButton button = new ToolStripButton();
                button.Name = tool.Key;
                button.Text = tool.SharedProps.Caption ?? tool.Key;
                button.ToolTipText = tool.SharedProps.ToolTipText;
                Appearance appearance = tool.SharedProps.AppearancesSmall.Appearance;
                button.Image = appearance?.GetImage(ImageListSmall);
                // Only TextOnlyAlways is honoured here: ImageOnlyOnToolbars still shows the
                // caption beside the image, while in the library it shows the image alone on a
                // toolbar.
                button.DisplayStyle = tool.SharedProps.DisplayStyle == ToolDisplayStyle.TextOnlyAlways || button.Image == null
                    ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
                ToolBase clicked = tool;
                button.Click += (sender, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(clicked));
                strip.Items.Add(button);
                tool.Item = button;
                tool.UpdateItem();
            }
            return strip;
        }
    }

    /// <summary>The strip along one side of the form that holds the toolbars docked there.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public UltraToolbarsDockArea()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                switch (value)
                {
                    case DockedPosition.Top: Dock = DockStyle.Top; break;
                    case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
                    case DockedPosition.Left: Dock = DockStyle.Left; break;
                    case DockedPosition.Right: Dock = DockStyle.Right; break;
                }
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set
            {
                toolbarsManager = value;
                toolbarsManager?.AddDockArea(this);
            }
        }
    }
}
