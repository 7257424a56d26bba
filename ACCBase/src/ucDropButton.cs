/*
 * A UserControl wrapping a single ComboBox that acts as a small drop button with a tooltip. Mouse
 * presses on the combo are re-raised through the control's own MouseDown event with the control as
 * sender. On Load the control resizes to match the combo.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ACCBase
{
    //彈跳視窗
    public partial class ucDropButton : UserControl
    {
        #region 屬性與欄位

        string _Tooltip = "開窗查詢";//提示工具，預設「開窗查詢」
        /// <summary>
        /// 提示工具
        /// </summary>
        [Category("DropButton"), Description("提示工具")]
        public string Tooltip
        {
            get { return _Tooltip; }
            set
            {
                // ToolTip1 receives text only here, so the field's default reaches the combo only
                // once the property is assigned.
                _Tooltip = value;
                ToolTip1.SetToolTip(this.cboDropButton, value);
            }
        }

        string _Name = "";

        #endregion
        #region 事件
        /// <summary>
        /// 滑鼠點下事件
        /// </summary>
        public event MouseEventHandler MouseDown;

        /// <summary>
        /// 元件本身滑鼠點下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDropButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Passes this control, not the combo, as sender so handlers see the ucDropButton.
            ucDropButton_MouseDown(this, e);
        }

        /// <summary>
        /// 滑鼠點下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucDropButton_MouseDown(object sender, MouseEventArgs e)
        {
            // With no subscribers the press is dropped without effect.
            if (this.MouseDown != null)
            {
                this.MouseDown(sender, e);
            }
        }
        #endregion
        #region 事件觸發
        /// <summary>
        /// 改變大小讓下拉式按鈕一樣高
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucDropButton_Load(object sender, EventArgs e)
        {
            // For example, the designer's 20×27 combo turns the 32×32 control into 20×27, so no
            // empty margin surrounds the button.
            this.Height = cboDropButton.Height;
            this.Width = cboDropButton.Width;
        }
        #endregion
        #region 方法
        public ucDropButton()
        {
            InitializeComponent();

        }
        #endregion
    }
}
