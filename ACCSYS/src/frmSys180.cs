/*
 * Shows the program and database versions and checks a remote server for a newer release. On load,
 * the AutoUpdate value in SQLConnection.config picks the radio button, and the remote-result rows
 * stay hidden. A refresh disables the inputs and starts two things: a BackgroundWorker that
 * animates lbMsg until IsLoad turns true, and a thread running CheckUpdate that sets needUpdate or
 * msg and then sets IsLoad. RunWorkerCompleted then lays out the result and re-enables the inputs.
 * IsLoad, needUpdate, msg and dbversion are shared across these threads without locks.
 */
#region using

using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using RHTools;
using ACCDAL;
using com.jalroNex.IFComponents.IFMessageBox;
using System.Text;

#endregion

namespace ACCSYS
{
    public partial class frmSYS180 : ACCBase.FormBase
    {

        #region 宣告
        /// <summary>
        /// Check thread, kept so RunWorkerCompleted can stop it if it is still running.
        /// </summary>
        private Thread t;
        /// <summary>
        /// Ends the worker's animation loop. CheckUpdate's finally sets it, and so does LoadData's
        /// catch.
        /// </summary>
        private bool IsLoad = false;
        /// <summary>
        /// Set by CheckUpdate. RunWorkerCompleted reads it to choose between the download layout
        /// and the up-to-date layout.
        /// </summary>
        private bool needUpdate = false;
        /// <summary>
        /// 比較DB版本
        /// </summary>
        private string dbversion;
        /// <summary>
        /// 比較SYSDB版本
        /// </summary>
        private string sysversion;
        /// <summary>
        /// Source of the local versions and of every remote value: version, link, message and
        /// product name.
        /// </summary>
        private ACCDAL.ProcessDAL.SY180 objSYS180 = new ACCDAL.ProcessDAL.SY180();
        /// <summary>
        /// Text placed in lbMsg on completion. When it is empty, RunWorkerCompleted falls back to a
        /// default.
        /// </summary>
        private string msg = "";
        #endregion

        #region delegate UI

        /// <summary>
        /// Lets UpdateUI re-invoke itself on the UI thread.
        /// </summary>
        private delegate void UpdateUICallBack(string value, Control ctl);
        #endregion

        #region 選單功能
        public frmSYS180()
        {
            InitializeComponent();
        }

        #endregion

        #region EVENTS
        /// <summary>
        /// 表單LOAD時檢查目前系統版號及資料庫版號，設定更新方式。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSYS180_Load(object sender, EventArgs e)
        {
            // Same config file that rdoAutoCheck_CheckedChanged writes.
            string strLocalPath = ACCDAL.ProcessDAL.DataObject.SQLConfigPath;
            string strPath = Application.UserAppDataPath;

            // Only the exact string "true" selects automatic checking; any other returned value
            // selects manual.
            if (XmlControl.ReadConnectionString(System.IO.Path.Combine(strLocalPath, "SQLConnection.config"), "AutoUpdate") == "true")
            {
                rdoAutoCheck.Checked = true;
                rdoManual.Checked = false;                
            }
            else
            {
                rdoAutoCheck.Checked = false;
                rdoManual.Checked = true;
            }

            //設定更新前提示
            btnGoDownload.Visible = false;
            // Cached here because CheckUpdate later compares against dbversion.
            dbversion = objSYS180.DBVersion;
            sysversion = objSYS180.SYSVersion;

            lblDBVersion.Text = "V" + dbversion;
            Label2.Visible = false;
            lblLastVersion.Visible = false;

            #region 設定系統/資料庫版本
            StringBuilder sb = new StringBuilder();
            sb.Append("V");
            sb.Append(sysversion);
            sb.Append(Utility.Is64BitProc() ? " 64位元" : " 32位元");
            // This is an ordinal string comparison, so "1.2" and "1.2.0" count as mismatched even
            // though they name the same release.
            sb.Append(dbversion != sysversion ? " (程式版本與資料庫版本不一致，請進行更新)" : "");
            lblCurrentVersion.Text = sb.ToString();

            #endregion

            //設訊息
            lbMsg.Visible = false;

            btnGoDownload.Visible = false;
            txProductName.Visible = false;

            // With the designer values this is 130 + 20 - 50 = 100, the top of the Label2 row, so
            // only the first three rows remain visible.
            Panel3.Height = (lbMsg.Location.Y + lbMsg.Height) - 50;
        }
        /// <summary>
        /// 開機時自動檢查更新RadioButton
        /// </summary>
        private void rdoAutoCheck_CheckedChanged(object sender, EventArgs e)
        {
            RHTools.XmlControl objXml = new RHTools.XmlControl();
            string strLocalPath = ACCDAL.ProcessDAL.DataObject.SQLConfigPath;
            string strWriteFile = System.IO.Path.Combine(strLocalPath, "SQLConnection.config");
            // Runs when rdoAutoCheck is checked or unchecked. The manual branch writes only if
            // rdoManual already reads checked; otherwise nothing is written.
            if (rdoAutoCheck.Checked == true)
            {
                //寫入Config
                objXml.AddXmlConnectionString(strWriteFile, "AutoUpdate", "true");

            }
            else if (rdoManual.Checked == true)
            {
                //寫入Config
                objXml.AddXmlConnectionString(strWriteFile, "AutoUpdate", "false");
            }
        }
        /// <summary>
        /// 重新整理按鈕，重新整理系統版本
        /// </summary>
        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// 按鈕去下載更新檔
        /// </summary>
        private void btnGoDownload_Click(object sender, EventArgs e)
        {
            // Only absolute http or https links are opened; anything else is ignored without a
            // message.
            string regText = objSYS180.RemoteRegText();
            Uri downloadUri;
            if (Uri.TryCreate(regText, UriKind.Absolute, out downloadUri)
                && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(downloadUri.AbsoluteUri);
            }
        }
        #endregion

        #region 函數

        private void LoadData()
        {
            try
            {
                //設定刷新前狀態
                btnCheckUpdate.Enabled = false;
                btnGoDownload.Enabled = false;
                rdoAutoCheck.Enabled = false;
                rdoManual.Enabled = false;

                txProductName.Visible = false;
                // With the designer values this is 130 + 20 + 20 = 170, which exposes the
                // remote-version and message rows.
                Panel3.Height = (lbMsg.Location.Y + lbMsg.Height) + 20;

                Label2.Visible = true;
                lblLastVersion.Visible = true;
                lbMsg.Visible = true;
                btnGoDownload.Visible = true;
                txProductName.Visible = true;


                // Both flags are reset before the worker starts. An IsLoad left true from the last
                // refresh would end the loop at once and report old results.
                IsLoad = false;
                needUpdate = false;
                // This throws if the worker is still busy. The refresh button stays disabled until
                // completion to prevent that.
                backgroundWorker1.RunWorkerAsync();

                //比較DB版本
                dbversion = objSYS180.DBVersion;
                //比較SYSDB版本
                sysversion = objSYS180.SYSVersion;

                lblDBVersion.Text = "V" + dbversion;

                //去Check遠端伺服器回傳
                ThreadStart threadStart = new ThreadStart(CheckUpdate);
                t = new Thread(threadStart);
                t.Start();


                #region 設定系統版本
                StringBuilder sb = new StringBuilder();
                sb.Append("V");
                sb.Append(sysversion);
                sb.Append(Utility.Is64BitProc() ? " 64位元" : " 32位元");
                sb.Append(dbversion != sysversion ? " (程式版本與資料庫版本不一致，請進行更新)" : "");
                lblCurrentVersion.Text = sb.ToString();
                #endregion
            }
            catch (Exception erro)
            {
                IFMessage.Show("您的電腦可能並未連接上網路，所以無法檢查版本。" + Environment.NewLine + Environment.NewLine + erro.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                // Lets a running worker leave its loop so completion re-enables the inputs.
                IsLoad = true;
            }
        }

        /// <summary>
        /// 去Check遠端伺服器回傳
        /// </summary>
        private void CheckUpdate()
        {

            try
            {
                //比較遠端伺服器版本
                string remoteVersion = objSYS180.RemoteVersion();
                // A malformed string throws here and lands in the catch. "2.1.0", for example,
                // parses to 2.1.0.
                Version strRemoteVersion = new Version(remoteVersion);

                UpdateUI("V" + strRemoteVersion.ToString(), lblLastVersion);
                

                string strSysVersion = objSYS180.SYSVersion;
                // A mismatch between the program and database versions forces an update, whatever
                // the remote version is. Otherwise, equal to remote means current, remote newer
                // than the database means update, and anything else reports the remote version.
                // Example: sys = db = "2.0" and remote "2.1" give needUpdate. Note that Version
                // treats "2.0" and "2.0.0" as different, with 2.0 < 2.0.0.
                if (strSysVersion != dbversion)
                {
                    needUpdate = true;
                    
                }
                else
                {
                    if (strRemoteVersion == new Version(strSysVersion))
                    {
                        msg = "您的系統目前已是最新版本";
                    }
                    else
                    {
                        //比較正式
                        if (strRemoteVersion > new Version(dbversion))
                        {
                            needUpdate = true;
                        }
                        else
                        {
                            msg = "目前 DorneVex 會計總帳系統最新版本為： v" + strRemoteVersion.ToString();
                        }
                    }
                }

            }
            catch (Exception erroRemote)
            {

                //檢查更新失敗，請檢查電腦已連上網路
                IFMessage.Show("檢查更新失敗，請檢查電腦已連上網路。" + "\r\n" + erroRemote.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);

                // Shown later in lbMsg by RunWorkerCompleted.
                msg = "檢查更新失敗，請檢查電腦是否已連上網路，並再次嘗試。  " + erroRemote.Message;
            }
            finally
            {

                // Runs on success and failure alike, so the worker always gets a signal to stop.
                IsLoad = true;
            }
        }

        private void UpdateUI(string value, Control ctl)
        {
            // Called from both the check thread and the worker thread. Invoke blocks the caller
            // until the UI thread has set the text.
            if (this.InvokeRequired)
            {
                UpdateUICallBack ub = new UpdateUICallBack(UpdateUI);
                this.Invoke(ub, new object[] { value, ctl });
            }
            else
            {
                ctl.Text = value;
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The flag is tested only once per pass, so the worker can finish up to 4 × 500 ms = 2
            // s after IsLoad is set.
            while (IsLoad == false)
            {
                //更新進度
                UpdateUI("檢查更新中‧", lbMsg); Thread.Sleep(500);
                UpdateUI("檢查更新中‧‧", lbMsg); Thread.Sleep(500);
                UpdateUI("檢查更新中‧‧‧", lbMsg); Thread.Sleep(500);
                UpdateUI("檢查更新中‧‧‧‧", lbMsg); Thread.Sleep(500);
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker can finish while the check thread is still running, for example after
            // LoadData's catch ended the wait. Stopping that thread keeps it from writing to
            // labels or flags after the result is shown. When the catch came before the thread
            // started, on the first refresh there is no thread yet.
            if (t != null && t.IsAlive)
            {
                t.Abort();
            }
            try
            {
                if (needUpdate)
                {
                    // These remote calls run on the UI thread. A failure goes to the catch and
                    // shows the refresh-failed dialog.
                    msg = objSYS180.RemoteUpdateMsg();
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = "您可以立即前往註冊網站，取得最新的更新程式";
                    }

                    string remoteProductName = objSYS180.RemoteProductName();
                    if (!string.IsNullOrEmpty(remoteProductName))
                    {
                        txProductName.Text = remoteProductName;
                        txProductName.Visible = true;
                    }

                    btnGoDownload.Visible = true;
                    // With the designer values this is 188 + 35 + 20 = 243, which reveals the
                    // product name and the download button.
                    Panel3.Height = (btnGoDownload.Location.Y + btnGoDownload.Height) + lbMsg.Height;

                }
                else
                {
                    // Used only when CheckUpdate left no message.
                    if (string.IsNullOrEmpty(msg)) msg = "系統目前為最新版本";
                    btnGoDownload.Visible = false;

                    txProductName.Visible = false;
                    Panel3.Height = (lbMsg.Location.Y + lbMsg.Height) + 20;
                }
                lbMsg.Text = msg;

                IFMessage.Show("重整完成", "重整完成", IFMessageBoxButtons.OK, IFMessageBoxIcon.Information);

            }
            catch (Exception drbg)
            {
                IFMessage.Show(drbg.Message, "重整失敗", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
            finally
            {
                // Re-enabled even after a failure, so another refresh can start the idle worker
                // again.
                btnCheckUpdate.Enabled = true;
                btnGoDownload.Enabled = true;
                rdoAutoCheck.Enabled = true;
                rdoManual.Enabled = true;
            }



        }

        #endregion

    }
}
