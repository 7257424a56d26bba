// Stand-in for Infragistics.Win.UltraWinExplorerBar (Infragistics NetAdvantage UltraExplorerBar, a
// vendor library no registry serves), built on WinForms buttons in the Outlook-navigator layout: the
// selected group's items listed at the top, one button per group at the bottom. Clicking an item
// raises ItemClick with that item. Only the members the tree calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle
    {
        Listbar,
        ExplorerBar,
        OutlookNavigator,
        Toolbox,
        VisualStudio2005Toolbox
    }

    public enum UltraExplorerBarViewStyle
    {
        Default,
        Standard,
        XP,
        Office2003,
        Office2007,
        VisualStudio2005
    }

    public enum GroupStyle
    {
        Default,
        Standard,
        LargeImages,
        SmallImages,
        Outlook
    }

    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; private set; }
    }

    public class AppearancesSet
    {
        public Appearance Appearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance HeaderHotTrackAppearance { get; set; }
        /// <summary>
        /// HotTrackAppearance and HeaderHotTrackAppearance are stored but never applied by
        /// RefreshView, so hovering changes nothing here, unlike the library, which applies them to
        /// the element under the mouse.
        /// </summary>
        public Appearance HotTrackAppearance { get; set; }
        public Appearance NavigationPaneHeaderAppearance { get; set; }
        public Appearance SelectedHeaderAppearance { get; set; }
    }

    public class ExplorerBarSettings
    {
        public AppearancesSet AppearancesSmall { get; } = new AppearancesSet();
        public AppearancesSet AppearancesLarge { get; } = new AppearancesSet();
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarItem
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public ExplorerBarSettings Settings { get; } = new ExplorerBarSettings();
    }

    public class ItemsCollection : IEnumerable<UltraExplorerBarItem>
    {
        private readonly List<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>();
        private readonly UltraExplorerBarGroup group;

        internal ItemsCollection(UltraExplorerBarGroup group)
        {
            this.group = group;
        }

        public UltraExplorerBarItem this[int index] { get { return items[index]; } }
        public int Count { get { return items.Count; } }

        public UltraExplorerBarItem Add(UltraExplorerBarItem item)
        {
            items.Add(item);
            group.Owner?.RefreshView();
            return item;
        }

        public IEnumerator<UltraExplorerBarItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class UltraExplorerBarGroup
    {
        public UltraExplorerBarGroup()
        {
            Items = new ItemsCollection(this);
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public ItemsCollection Items { get; private set; }
        public ExplorerBarSettings Settings { get; } = new ExplorerBarSettings();

        internal UltraExplorerBar Owner { get; set; }
    }

    public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        private readonly List<UltraExplorerBarGroup> items = new List<UltraExplorerBarGroup>();
        private readonly UltraExplorerBar owner;

        internal GroupsCollection(UltraExplorerBar owner)
        {
            this.owner = owner;
        }

        public UltraExplorerBarGroup this[int index] { get { return items[index]; } }

        public UltraExplorerBarGroup this[string key]
        {
            get
            {
                UltraExplorerBarGroup group = items.Find(g => g.Key == key);
                if (group == null)
                    throw new KeyNotFoundException("Key not found: " + key);
                return group;
            }
        }

        public int Count { get { return items.Count; } }

        public bool Exists(string key)
        {
            return items.Exists(g => g.Key == key);
        }

        public UltraExplorerBarGroup Add(UltraExplorerBarGroup group)
        {
            group.Owner = owner;
            items.Add(group);
            owner.RefreshView();
            return group;
        }

        public void Clear()
        {
            items.Clear();
            owner.RefreshView();
        }

        public IEnumerator<UltraExplorerBarGroup> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private readonly Label header = new Label();
        private readonly FlowLayoutPanel itemPanel = new FlowLayoutPanel();
        private readonly FlowLayoutPanel groupPanel = new FlowLayoutPanel();
        private UltraExplorerBarGroup selectedGroup;

        public UltraExplorerBar()
        {
            Groups = new GroupsCollection(this);
            header.Dock = DockStyle.Top;
            header.Height = 32;
            header.TextAlign = ContentAlignment.MiddleLeft;
            itemPanel.Dock = DockStyle.Fill;
            itemPanel.FlowDirection = FlowDirection.TopDown;
            itemPanel.WrapContents = false;
            itemPanel.AutoScroll = true;
            groupPanel.Dock = DockStyle.Bottom;
            groupPanel.FlowDirection = FlowDirection.TopDown;
            groupPanel.WrapContents = false;
            groupPanel.AutoSize = true;
            Controls.Add(itemPanel);
            Controls.Add(groupPanel);
            Controls.Add(header);
        }

        public event ItemClickEventHandler ItemClick;

        public Appearance Appearance { get; set; }
        public ExplorerBarSettings GroupSettings { get; } = new ExplorerBarSettings();
        public ExplorerBarSettings ItemSettings { get; } = new ExplorerBarSettings();
        public GroupsCollection Groups { get; private set; }
        public ImageList ImageListLarge { get; set; }
        /// <summary>
        /// ImageSizeLarge and ImageSizeSmall are only stored here, so button images keep the size
        /// the image list gives them; in the library they set the size images are drawn at.
        /// </summary>
        public Size ImageSizeLarge { get; set; }
        public Size ImageSizeSmall { get; set; }
        public Appearance NavigationOverflowButtonAreaAppearance { get; set; }
        public Appearance NavigationSplitterAppearance { get; set; }
        /// <summary>
        /// Style and ViewStyle are only stored in this stub, which always draws group buttons below
        /// an item list; in the library they change the control's layout and look.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public bool UseLargeNavigationOverflowButtonImages { get; set; }

        public UltraExplorerBarGroup SelectedGroup
        {
            get { return selectedGroup; }
            set { selectedGroup = value; RefreshView(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RefreshView();
        }

        /// <summary>Rebuilds the group buttons and the selected group's item list.</summary>
        internal void RefreshView()
        {
            if (selectedGroup != null && !Groups.Exists(selectedGroup.Key))
                selectedGroup = null;
            if (selectedGroup == null && Groups.Count > 0)
                selectedGroup = Groups[0];

            Appearance?.ApplyTo(this);
            header.Text = selectedGroup?.Text ?? "";
            GroupSettings.AppearancesSmall.NavigationPaneHeaderAppearance?.ApplyTo(header);

            groupPanel.Controls.Clear();
            foreach (UltraExplorerBarGroup group in Groups)
            {
                Button button = new Button();
                button.Name = group.Key;
                button.Text = group.Text;
                button.Width = Math.Max(Width - 8, 60);
                button.Height = 32;
                button.FlatStyle = FlatStyle.Flat;
                (group == selectedGroup ? GroupSettings.AppearancesSmall.SelectedHeaderAppearance : GroupSettings.AppearancesSmall.HeaderAppearance)?.ApplyTo(button);
                button.Image = group.Settings.AppearancesLarge.HeaderAppearance?.GetImage(ImageListLarge);
                button.ImageAlign = ContentAlignment.MiddleLeft;
                UltraExplorerBarGroup target = group;
                button.Click += (sender, e) => SelectedGroup = target;
                groupPanel.Controls.Add(button);
            }

            itemPanel.Controls.Clear();
            if (selectedGroup == null)
                return;
            foreach (UltraExplorerBarItem item in selectedGroup.Items)
            {
                Button button = new Button();
                button.Name = item.Key;
                button.Text = item.Text;
                button.Width = Math.Max(Width - 8, 60);
                button.Height = 32;
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.TextAlign = ContentAlignment.MiddleLeft;
                ItemSettings.AppearancesSmall.Appearance?.ApplyTo(button);
                UltraExplorerBarItem clicked = item;
                button.Click += (sender, e) => ItemClick?.Invoke(this, new ItemEventArgs(clicked));
                itemPanel.Controls.Add(button);
            }
        }
    }
}
