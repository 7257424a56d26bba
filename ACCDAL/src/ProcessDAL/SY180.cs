using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;

namespace ACCDAL.ProcessDAL
{
    public class SY180
    {
        public static string VersionServer
        {
            // The file name is appended directly to this setting, so the setting must end with its
            // own separator.
            get { return System.Configuration.ConfigurationManager.AppSettings["VersionServer"]; }
        }

        public string DBVersion
        {
            get
            {
                Utility objUti = new Utility();
                return objUti.GetParValue("SYSVersion");
            }
        }

        public string SYSVersion
        {
            get
            {
                Version version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                // Only major, minor and build are joined; the revision part is dropped.
                return version.Major +"."+ version.Minor+"."+version.Build;
            }
        }
        /// <summary>
        /// 遠端版本號碼
        /// </summary>
        public string RemoteVersion()
        {
            System.Net.WebClient client = new System.Net.WebClient();
            // There is no try block here, so download or indexing failures reach the caller,
            // unlike in the other Remote methods.
            return System.Text.Encoding.GetEncoding("big5").GetString(client.DownloadData(VersionServer + "ACC4EDUVersion.html")).Split(new string[] { Environment.NewLine }, StringSplitOptions.None)[0];
        }


        /// <summary>
        /// 判斷遠端產品名稱
        /// </summary>
        public string RemoteProductName()
        {
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();

                // Lines are split on Environment.NewLine, so a file with other line endings stays
                // a single element; the index below then throws, and an empty string is returned.
                string[] strArray = System.Text.Encoding.GetEncoding("big5").GetString(client.DownloadData(VersionServer + "ACC4EDUVersion.html")).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                if (!Utility.Is64BitProc())
                {
                    return strArray[1];

                }
                if (Utility.Is64BitProc())
                {
                    return strArray[2];
                }
                return "";

            }
            catch
            {
                return "";
            }


        }

        /// <summary>
        /// 判斷遠端版註冊碼
        /// </summary>
        public string RemoteRegText()
        {
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();

                // A file with fewer than seven lines throws here and falls to the catch.
                return System.Text.Encoding.GetEncoding("big5").GetString(client.DownloadData(VersionServer + "ACC4EDUVersion.html")).Split(new string[] { Environment.NewLine }, StringSplitOptions.None)[6];

            }
            catch
            {
                // On failure, the address of the version file is returned instead of its text.
                return VersionServer + "ACC4EDUVersion.html";
            }


        }

        /// <summary>
        /// 判斷遠端更新訊息
        /// </summary>
        public string RemoteUpdateMsg()
        {
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                string[] strArray = System.Text.Encoding.GetEncoding("big5").GetString(client.DownloadData(VersionServer + "ACC4EDUVersion.html")).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                if (string.IsNullOrEmpty(strArray[5].Trim()))
                {
                    return "";
                }
                else
                {
                    return strArray[5];
                }
                
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// 取得遠端升級資訊，失敗時回傳購買網址
        /// </summary>
        public string UpgradeUrl()
        {
            System.Net.WebClient client = new System.Net.WebClient();
            try
            {
                // Returns the whole file rather than a single line; any failure returns a fixed
                // shop address instead.
                return System.Text.Encoding.GetEncoding("big5").GetString(client.DownloadData(VersionServer + "ACC4EDUVersion.html"));

            }
            catch (Exception ex)
            {
                return "https://jalronex.net/OnlineShopping/6";
            }
        }

        /// <summary>
        /// 伺服器IP
        /// </summary>
        public string ServerIP()
        {
            // Reads the ServerIP entry from SQLConnection.config in the folder given by
            // DataObject.SQLConfigPath.
            return RHTools.XmlControl.ReadConnectionString(System.IO.Path.Combine(DataObject.SQLConfigPath, "SQLConnection.config"), "ServerIP");
        }

        /// <summary>
        /// 安裝路徑
        /// </summary>
        public string InstallPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// 資料庫定序
        /// </summary>
        public string DBCollation
        {
            get
            {
                Utility objUti = new Utility();
                return objUti.GetDBCollation();
            }
        }
    }
}
