/*
 * Exposes the connection string that AppRun stored in ConnInfo. ServerName extracts the server
 * name from it as the text between the first '=' and the ';' after it.
 */
using System;
using System.Text;
using Microsoft.VisualBasic;

namespace AutoCopy
{
    public class DataObject
    {
        //私用的，存放有那些訊息的變數
        private static DataObject myDataObject;
        private string _ProgramVersion;
        private string _ConnectionString;
        private string _HyperWebconnectionString;
        private StringBuilder _MessageList;

        public DataObject()
        {
            _ProgramVersion = "N";
        }

        /// <summary>
        /// 读取数据库连接字符串
        /// </summary>
        public string ConnectionString
        {
            // Reads ConnInfo on every call, so it is null until AppRun sets it, and ServerName
            // then fails at ToLower.
            get { return ConnInfo.connstr; }
        }

        public string ProgramVersion
        {
            get { return _ProgramVersion; }
        }

        /// <summary>
        /// 取得伺服器名稱
        /// </summary>
        public string ServerName()
        {
            string ServerIPD = "";
            _ConnectionString = ConnectionString;
            int p = _ConnectionString.ToLower().IndexOf("=");
            if (p >= 0)
            {
                int p1 = _ConnectionString.ToLower().IndexOf(";", p);
                // Mid is 1-based, so p + 2 is the character after '='. For "Server=HOST;" p is 6
                // and p1 is 11, giving Mid(s, 8, 4) = "HOST".
                ServerIPD = Strings.Mid(_ConnectionString, p + 1 + 1, p1 - p - 1);
            }
            return ServerIPD;
        }
    }
}
