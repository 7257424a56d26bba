/*
 * Lets the user enter a company name and licence code and submits them through
 * objSYS150.UpdateRegisterData. Load fills both boxes from DataObject, masks a stored code and
 * disables the confirm button while the box still holds that code; TextChanged keeps the button in
 * step as the user types. Invalidated closes the form unless the database file is on this machine.
 * A successful activation sets NeedRestart and returns OK to the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ACCBase;
using ACCDAL.ProcessDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using Microsoft.VisualBasic;
using DataObject = ACCDAL.ProcessDAL.DataObject;

namespace ACCSYS
{
	public partial class frmSYS170 : FormBase
	{
		public frmSYS170()
		{
			this.InitializeComponent();
		}

		private void frmSYS170_Load(object sender, EventArgs e)
		{
			this.SetPopFormBanner(PictureBox4);
			this.txCompanyName.Text = DataObject.CompanyName;
			// The login's licence carries no code until one is activated.
			this.myRegisterCode = DataObject.RegInfo.RegisterCode ?? "";
			// Shorter stored codes are not shown. With no stored code both sides are "", so
			// confirm starts disabled until something is typed.
			if (this.myRegisterCode.Length >= 7)
			{
				this.txRegisterCode1.Text = this.myRegisterCode;
			}
			if (this.txRegisterCode1.Text.Trim() != "")
			{
				this.txRegisterCode1.PasswordChar = '*';
			}
			// Confirm is enabled only when the trimmed box differs from the stored code, so the
			// same code cannot be submitted again.
			this.ubYes.Enabled = ((this.txRegisterCode1.Text.Trim() == this.myRegisterCode) ? 0 : 1) != 0;
		}

		private void frmSYS170_Invalidated(object sender, InvalidateEventArgs e)
		{
			string text = new DataObject().ServerName();
			// Runs on every invalidation until it refuses: closing invalidates the form again. The
			// server name is the SQLite file: this is the host only where that file is on this
			// machine, not reached through a share.
			if (!System.IO.File.Exists(text) || new Uri(System.IO.Path.GetFullPath(text)).IsUnc)
			{
				this.Invalidated -= this.frmSYS170_Invalidated;
				IFMessage.Show("產品啟動，必須在主機才能執行，請至主機執行產品啟動！！", "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
				this.Close();
			}
		}

		private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string name = ((Control)sender).Name;
			if (name == "LinkLabel1")
			{
				Process.Start(this.LinkLabel1.Text);
			}
		}

		private void txRegisterCode1_TextChanged(object sender, EventArgs e)
		{
			// Clearing the box removes the mask so a new code is typed in plain view; Enabled is
			// not recalculated here and keeps its last value.
			if (this.txRegisterCode1.Text == "")
			{
				this.txRegisterCode1.PasswordChar = '\0';
			}
			else
			{
				this.ubYes.Enabled = ((this.txRegisterCode1.Text.Trim() == this.myRegisterCode) ? 0 : 1) != 0;
			}
		}

		private void ubYes_Click(object sender, EventArgs e)
		{
			string str = this.txCompanyName.Text.Trim();
			// Full-width characters are narrowed to half-width before submitting; the box itself
			// already forces upper case.
			string registerCode = Strings.StrConv(this.txRegisterCode1.Text.Trim(), VbStrConv.Narrow, 0);
			if (string.IsNullOrEmpty(str))
			{
				IFMessage.Show("請填寫公司名稱。", "資料未填", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
				this.txCompanyName.Focus();
				return;
			}
			if (string.IsNullOrEmpty(registerCode))
			{
				IFMessage.Show("請輸入授權碼。", "資料未填", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
				this.txRegisterCode1.Focus();
				return;
			}
			string text = this.objSYS150.UpdateRegisterData(str, registerCode);
			// Success is judged only by an exact ordinal match on the returned message; any other
			// text is shown as a warning and the code box is cleared.
			if (string.Equals(text, "啟動成功!!", StringComparison.Ordinal))
			{
				DataObject.NeedRestart = true;
				IFMessage.Show(text, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);
			}
			else
			{
				this.txRegisterCode1.Text = "";
				IFMessage.Show(text, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Warning);
				return;
			}
			IFMessage.Show("系統即將自動關閉，請重新啟動 DorneVex 會計總帳系統", "訊息", IFMessageBoxButtons.OK);
			this.DialogResult = DialogResult.OK;
		}

		private void ubCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
