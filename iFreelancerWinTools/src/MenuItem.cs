using System;
using System.Drawing;
using System.Windows.Forms;

namespace iFreelancerWinTools
{
    /// <summary>
    /// 選單磚: a menu tile with a background picture and a caption. An active tile shows its
    /// picture as it is (PanelBackgroundImageOri), an inactive one the faded copy
    /// (PanelBackgroundImageOpacity). A click or the pointer entering anywhere on the tile raises
    /// MenuItemClick or MenuItemMouseEnter.
    /// </summary>
    public class MenuItem : UserControl
    {
        private readonly Label caption = new Label();
        private bool buttonActivated;

        public event EventHandler MenuItemClick;
        public event EventHandler MenuItemMouseEnter;

        public MenuItem()
        {
            caption.BackColor = Color.Transparent;
            caption.Dock = DockStyle.Bottom;
            caption.Font = new Font("微軟正黑體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            caption.Height = 40;
            caption.TextAlign = ContentAlignment.MiddleCenter;
            caption.Click += (s, e) => OnClick(e);
            caption.MouseEnter += (s, e) => OnMouseEnter(e);
            Controls.Add(caption);
            BackgroundImageLayout = ImageLayout.Stretch;
            Cursor = Cursors.Hand;
        }

        public string MenuItemLabelName
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public Image PanelBackgroundImage
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        public Image PanelBackgroundImageOri { get; set; }

        public Image PanelBackgroundImageOpacity { get; set; }

        public bool ButtonActivated
        {
            get { return buttonActivated; }
            set
            {
                buttonActivated = value;
                BackgroundImage = value ? PanelBackgroundImageOri : PanelBackgroundImageOpacity;
                caption.ForeColor = value ? Color.FromArgb(43, 66, 104) : Color.Gray;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            MenuItemClick?.Invoke(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MenuItemMouseEnter?.Invoke(this, e);
        }
    }
}
