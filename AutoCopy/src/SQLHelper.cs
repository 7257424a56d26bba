/*
 * Builds SQL Server connection strings and uses them to test connectivity, run a multi-batch
 * script held in sqlScript.sqlString, and write two site settings into a Message table. Server,
 * AuthMode and, for SQL logins, LoginUser and Password must be set before any connecting method
 * runs, because each one calls GetConnectionString. SetMadaData also grants folder permissions
 * through shell commands and copies the ig_common and webctrl_client folders from the given path
 * into its parent folder. TestConnection and AppendData report failures in a message box and
 * return false instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Text.RegularExpressions;

namespace AutoCopy
{
    public class SQLHelper
    {
        /// <summary>
        /// A value of 1 selects integrated security; any other value, including the default 0,
        /// selects a SQL login built from LoginUser and Password.
        /// </summary>
        private int _authMode;
        public int AuthMode
        {
            get
            {
                return _authMode;
            }
            set
            {
                _authMode = value;
            }
        }

        private string _server;
        public string Server
        {
            get
            {
                return _server;
            }
            set
            {
                _server = value;
            }
        }

        private string _loginUser;
        public string LoginUser
        {
            get
            {
                return _loginUser;
            }
            set
            {
                _loginUser = value;
            }
        }

        private string _password;

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }
        /// <summary>
        /// Values are joined in as they are: Server "srv", dataBase "db" and AuthMode 0 give
        /// "server=srv; database=db; uid=&lt;LoginUser&gt;; pwd=&lt;Password&gt;;".
        /// </summary>
        public string GetConnectionString(string dataBase)
        {
            string str;
            if (this.AuthMode == 1)
            {
                str = "data source=" + this.Server + "; " + "initial catalog=" + dataBase + "; " + "integrated security=SSPI; " + "persist security info=False;";
            }
            else
            {
                str = "server=" + this.Server + "; " + "database=" + dataBase + "; " + "uid=" + this.LoginUser + "; " + "pwd=" + this.Password + ";";
            }
            return str;
            
        }

        /// <summary>
        /// Opens and closes a connection only to see whether Open succeeds; on any failure during
        /// Open the exception message is shown and false is returned.
        /// </summary>
        public bool TestConnection(string DataBase)
        {
            string strConnectionString;
            SqlConnection objConnection;

            strConnectionString = GetConnectionString(DataBase);
            objConnection = new SqlConnection(strConnectionString);

            bool result = false;
            try
            {
                objConnection.Open();
                result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close runs whether or not Open succeeded; closing a SqlConnection that never
                // opened does not throw.
                objConnection.Close();
            }
            return result;
        }

        /// <summary>
        /// master exists on every SQL Server instance, so this checks only the server and
        /// credentials.
        /// </summary>
        public bool TestConnection()
        {
            return TestConnection("master");
        }

        public bool CreateDataBase(string installPath, string strDataBase)
        {
            return true;
        }

        /// <summary>
        /// Runs the script in sqlScript.sqlString against dataBase, one batch at a time over a
        /// single open connection.
        /// </summary>
        public bool AppendData(string dataBase, string fileName)
        {
            string strConnectionString;
            SqlConnection objConnection;
            SqlCommand objCommand;

            strConnectionString = GetConnectionString(dataBase);

            string strSQL = sqlScript.sqlString;

            // Each line holding only "GO" is a batch separator, because SqlClient
            // cannot run GO itself.
            string[] arrString = Regex.Split(strSQL, @"^\s*GO\s*$", RegexOptions.Multiline);

            objConnection = new SqlConnection(strConnectionString);
            objCommand = new SqlCommand();
            objCommand.Connection = objConnection;

            bool bIsExecSuccess = false;

            try
            {
                objConnection.Open();
                for (int i = 0; i <= arrString.Length - 1; i++)
                {
                    // Splitting leaves empty or whitespace-only pieces next to separators. For
                    // example, a script ending in "GO" yields a trailing empty string, and these
                    // pieces are skipped.
                    if (arrString[i].Trim().Length > 0)
                    {
                        objCommand.CommandText = arrString[i];
                        // A failing batch is ignored and the next one still runs, so a true result
                        // means the connection opened and every batch was attempted, not that each
                        // batch succeeded.
                        try
                        {
                            objCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                bIsExecSuccess = true;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                objConnection.Close();
            }
            return bIsExecSuccess;
        }

        /// <summary>
        /// Returns the name of the folder that contains the path's last folder. For example,
        /// "C:\inetpub\site\app\" is trimmed to "C:\inetpub\site\app", cut to "C:\inetpub\site",
        /// and "site" is returned. A path with no backslash makes Substring throw.
        /// </summary>
        private string GetDeploymentServerUrl(string path)
        {
            path = path.TrimEnd('\\');
            int pos = path.LastIndexOf("\\");
            path = path.Substring(0, pos);
            pos = path.LastIndexOf("\\");
            string Domain = path.Substring(pos + 1);
            return Domain;
        }

        /// <summary>
        /// Runs CACLS three times through WScript.Shell to grant change access on the path to
        /// Users, ASPNET and Networkservice. /E edits the existing ACL instead of replacing it, /C
        /// continues past errors, and the piped "y" answers the confirmation prompt. Double quotes
        /// are removed so the path can be wrapped in quotes. The Run arguments 0 and true hide the
        /// window and wait for each command, so the grants finish in order before the method
        /// returns.
        /// </summary>
        private void ChangeFolderSettings(string strFolderPath)
        {
            string strScript = "cmd /c echo y| CACLS \"" + strFolderPath.Replace("\"", "") + "\"";
            object objShell, objExec;
            string strCmd;
            objShell = Interaction.CreateObject("WScript.Shell");
            strCmd = strScript + " /E /C /G Users:C";
            objExec = Interaction.CallByName(objShell, "run", CallType.Method, new object[] { strCmd, 0, true });
            strCmd = strScript + " /E /C /G ASPNET:C";
            objExec = Interaction.CallByName(objShell, "run", CallType.Method, new object[] { strCmd, 0, true });
            strCmd = strScript + " /E /C /G Networkservice:C";
            objExec = Interaction.CallByName(objShell, "run", CallType.Method, new object[] { strCmd, 0, true });
            objExec = null;
            objShell = null;
        }

        /// <summary>
        /// Stores filePath and its parent folder's name in the Message rows keyed web_site_path and
        /// web_site_domain, then copies the two folders. Database errors here propagate to the
        /// caller, while copy errors only show a message box. Returns true when at least one row
        /// was updated.
        /// </summary>
        public bool SetMadaData(string dataBase, string filePath)
        {
            ChangeFolderSettings(filePath + @"\bin\iFreelancer.Model.Helper.dll");
            string strConnectionString;
            SqlCommand objCommand;
            string strSQL;
            SqlConnection objConnection;

            strConnectionString = GetConnectionString(dataBase);
            objConnection = new SqlConnection(strConnectionString);
            string strWeb_Path = filePath;
            string strWeb_Domain = GetDeploymentServerUrl(filePath);

            strSQL = "UPDATE Message SET key_value=@WebPath where keys='web_site_path'; ";
            strSQL += "UPDATE Message SET key_value=@WebDomain where keys='web_site_domain'; ";

            objCommand = new SqlCommand(strSQL, objConnection);
            objCommand.Parameters.Add("@WebPath", SqlDbType.NVarChar).Value = strWeb_Path;
            objCommand.Parameters.Add("@WebDomain", SqlDbType.NVarChar).Value = strWeb_Domain;
            objConnection.Open();
            // Both UPDATE statements run as one batch, so the count is the total across the two
            // statements.
            int intRecordAffect = objCommand.ExecuteNonQuery();
            objConnection.Close();

            try
            {
                //ig_common copy
                string OrDirPath = filePath + @"\ig_common";
                string tgDirPath = filePath;

                if (tgDirPath.EndsWith(@"\"))
                {
                    tgDirPath = tgDirPath.Substring(0, tgDirPath.Length - 1);
                }

                // For example, filePath "C:\web\app\" becomes "C:\web\app" and then
                // "C:\web\ig_common", a sibling of the site folder.
                tgDirPath = tgDirPath.Substring(0, tgDirPath.LastIndexOf(@"\")) + @"\ig_common";

                if (Directory.Exists(OrDirPath))
                {

                    // An existing target folder is left as it is, so a later run neither
                    // overwrites nor refreshes its files.
                    if (!Directory.Exists(tgDirPath))
                    {
                        Directory.CreateDirectory(tgDirPath);
                        copyDirAndFile(OrDirPath, tgDirPath);
                    }
                }

                //webctrl_client copy
                OrDirPath = filePath + @"\webctrl_client";
                tgDirPath = filePath;

                if (tgDirPath.EndsWith(@"\"))
                {
                    tgDirPath = tgDirPath.Substring(0, tgDirPath.Length - 1);
                }

                tgDirPath = tgDirPath.Substring(0, tgDirPath.LastIndexOf(@"\")) + @"\webctrl_client";

                if (Directory.Exists(OrDirPath))
                {

                    if (!Directory.Exists(tgDirPath))
                    {
                        Directory.CreateDirectory(tgDirPath);
                        copyDirAndFile(OrDirPath, tgDirPath);
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message);
            }

            return intRecordAffect > 0;
        }

        /// <summary>
        /// 複製目錄
        /// </summary>
        public void copyDirAndFile(string source, string target)
        {
            string spath, tpath, dirName;

            string[] d = Directory.GetDirectories(source);
            foreach (string dpath in d)
            {
                dirName = dpath.Substring(dpath.LastIndexOf(@"\"));
                Directory.CreateDirectory(string.Format("{0}{1}", target, dirName));
                copyDirAndFile(string.Format("{0}{1}", source, dirName), string.Format("{0}{1}", target, dirName));
            }

            // 複製目錄下所有檔案
            string[] f = Directory.GetFiles(source);
            foreach (string dpath in f)
            {
                spath = dpath;
                dirName = spath.Substring(spath.LastIndexOf(@"\"));
                File.Copy(spath, string.Format("{0}{1}", target, dirName), true);
            }
        }
    }

    /// <summary>
    /// Holds the script text that AppendData splits and runs. Because the field is internal, only
    /// this assembly can set it, and AppendData runs nothing while it is empty.
    /// </summary>
    public class sqlScript
    {
        internal static string sqlString = "";
    }
}
