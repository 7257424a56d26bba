/*
 * Creates and seeds the local SQLite accounting database, tests connections to it, backs it up and
 * applies schema update scripts. Every connection uses GetConnectionString, which always points at
 * the fixed database file under MasterDatabaseManager.DataBasePath. Seeding and updates read SQL
 * text from resources embedded in this assembly and split it on '|' into one statement per piece.
 * CreateDataBase must run before AppendData, because AppendData assumes the file exists. LastError
 * holds the message from the latest failing TestConnection or UpdateSYSDB call, and the caller
 * reads it after a false return.
 */
using System;
using System.Data.SQLite;
using System.Data.Common;
using System.Reflection;
using System.IO;
using System.Threading;
using com.jalroNex.IFComponents.IFMessageBox;

using ACCDAL.ProcessDAL;

namespace ACCDBAccess;


public class SQLHelper
{
    private string _strPassword; //密碼
    private string _strAccount; //資料庫登入帳號
    private string _strInstance;
    private string _strServer;

    private DataObject objdata = new DataObject();

    private string _lastError;
    public string LastError
    {
        get { return _lastError; }
        set { _lastError = value; }
    }

    public string Server
    {
        get { return _strServer; }
        set { _strServer = value; }
    }

    public string Instance
    {
        get { return _strInstance; }
        set { _strInstance = value; }
    }

    public string Account
    {
        get { return _strAccount; }
        set { _strAccount = value; }
    }

    public string Password
    {
        get { return _strPassword; }
        set { _strPassword = value; }
    }

    /// <summary>
    /// Opens and closes one connection to the file from GetConnectionString; true means Open
    /// succeeded, and on failure the exception message goes to LastError.
    /// </summary>
    public bool TestConnection(string DataBase)
    {
        bool reBool = false;
        SQLiteConnection myConnection = new SQLiteConnection(this.GetConnectionString());
        try
        {
            myConnection.Open();
            reBool = true;
        }
        catch (Exception ex)
        {
            this.LastError = ex.Message;
        }
        finally
        {
            myConnection.Close();
        }
        return reBool;
    }

    // 取得QBoss 安裝路徑。
    public string GetInstallPath()
    {
        return "";
    }

    /// <summary>
    /// Makes an empty SQLite file at the given full path; any failure shows an error box and is not
    /// rethrown, so the caller continues.
    /// </summary>
    public void CreateDataBase(string installPath)
    {
        try
        {
            // CreateFile needs the folder to exist; CreateDirectory does nothing if it already
            // does.
            Directory.CreateDirectory(Path.GetDirectoryName(installPath));
            SQLiteConnection.CreateFile(installPath);
        }
        catch (Exception)
        {
            IFMessage.Show("", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// 附加資料到資料庫
    /// </summary>
    /// <param name="fileName"></param>
    public void AppendData(string fileName)
    {
        // Runs the embedded script named fileName on one open connection, one statement per '|'
        // piece, without a transaction, so earlier statements stay applied if a later one throws.
        string strCon = this.GetConnectionString(); ;
        // If no resource has this name the stream is null, and the StreamReader constructor throws
        // ArgumentNullException.
        using (Stream iStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName))
        {
            using (StreamReader iReader = new StreamReader(iStream))
            {
                string[] array = iReader.ReadToEnd().Split(new char[] { '|' });
                int i = 0;
                try
                {
                    using (SQLiteConnection myConnection = new SQLiteConnection(strCon))
                    {
                        using (SQLiteCommand myCommand = new SQLiteCommand())
                        {
                            myCommand.Connection = myConnection;
                            myConnection.Open();
                            for (i = 0; i <= (array.Length - 1); i++)
                            {
                                // Skips blank pieces, such as the empty last element left after a
                                // trailing '|'.
                                if (array[i].Trim().Length > 0)
                                {
                                    myCommand.CommandText = Convert.ToString(array[i]);
                                    myCommand.ExecuteNonQuery();
                                }
                            }

                            // After the seed script, the admin row's PasswordCode is replaced with
                            // the value from Crypto.GetHashValue, so the stored code is in hashed
                            // form.
                            myCommand.CommandText = "Update AccUsers Set PasswordCode = @NewPassword WHERE UserID = @UserID";
                            myCommand.Parameters.Clear();
                            myCommand.Parameters.AddWithValue("@UserID", "admin");
                            myCommand.Parameters.AddWithValue("@NewPassword", Crypto.GetHashValue("9999"));
                            myCommand.ExecuteNonQuery();
                        }

                        myConnection.Close();
                    }

                }
                catch (SQLiteException ex)
                {
                    throw ex;
                }
                catch (System.Exception ex)
                {
                    throw (ex);
                }
            }
        }
    }

    /// <summary>
    /// Copies the database file to backupPath and returns true; File.Copy does not overwrite, so an
    /// existing backupPath throws, shows the error box and returns false. If the database file does
    /// not exist, nothing is copied and true is still returned.
    /// </summary>
    public bool BackUpDataBase(string backupPath)
    {
        bool back = false;
        try
        {
            // 寫入本機資料庫檔案路徑
            string dtBasePath = Path.Combine(new MasterDatabaseManager().DataBasePath, "jalroNexAcc4.HDB");
            if (System.IO.File.Exists(dtBasePath))
            {
                System.IO.File.Copy(dtBasePath, backupPath);
                if (!System.IO.File.Exists(backupPath))
                {
                    System.IO.File.Move(backupPath, backupPath);
                }
            }
            back = true;
        }
        catch (Exception)
        {
            IFMessage.Show("", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            back = false;
        }
        return back;
    }

    public string GetConnectionString()
    {
        // The database the login opens (MasterDatabaseManager). Version=3 selects the SQLite 3 file
        // format. Server, Instance, Account and Password are not read here.
        return "Data Source=" + Path.Combine(new MasterDatabaseManager().DataBasePath, "jalroNexAcc4.HDB") + ";Version=3;";
    }

    /// <summary>
    /// Reads SYSVersion from SetParameter, maps it to a script number and runs each embedded script
    /// from that number up to RealVersion, each in its own transaction; returns false with
    /// LastError set on any failure.
    /// </summary>
    public bool UpdateSYSDB()
    {
        bool bIsSuccess = false;
        // Breadcrumb of the last stage reached; it is put into LastError so a failure can be
        // located, e.g. "#9-1" means opening the connection for script 1.
        string strFail = "0";
        try
        {
            string strSYSVersion = "";
            int SYSVersion = 1;
            int RealVersion = 1;

            string strConnectionString = this.GetConnectionString();

            strFail = "1";

            using (SQLiteConnection myConnection = new SQLiteConnection(strConnectionString))
            {
                strFail = "2";
                myConnection.Open();
                SQLiteCommand mySelectCommand = new SQLiteCommand("SELECT ParValue FROM SetParameter WHERE ParName = 'SYSVersion' ", myConnection);
                strFail = "3";
                // If the SetParameter row is missing, ExecuteScalar returns null and ToString
                // throws, which the outer catch reports as stage 3.
                strSYSVersion = mySelectCommand.ExecuteScalar().ToString();
            }

            strFail = "4";

            // "4.0.0" gives 1 and "4.0.1" gives 2; any other text keeps the default 1.
            switch (strSYSVersion)
            {
                case "4.0.0":
                    SYSVersion = 1;
                    break;
                case "4.0.1":
                    SYSVersion = 2;
                    break;
            }

            strFail = "5";
            SQLiteCommand iCommand = new SQLiteCommand();

            Assembly asm = Assembly.GetExecutingAssembly();

            strFail = "6";
            // With RealVersion 1, version "4.0.0" runs only ACCDBAccess.UpdateScript.1.sql, while
            // "4.0.1" starts at 2 and runs nothing.
            for (int i = SYSVersion; i <= RealVersion; i++)
            {
                Stream UpdateScript = asm.GetManifestResourceStream("ACCDBAccess.UpdateScript." + i + ".sql");
                strFail = "6-" + i.ToString();
                using (StreamReader str = new StreamReader(UpdateScript))
                {
                    strFail = "7-" + i.ToString();
                    string[] a1 = str.ReadToEnd().Split(new char[] { '|' });

                    int a1Len = a1.Length;

                    Thread.Sleep(500);

                    strFail = "8-" + i.ToString();
                    using (SQLiteConnection UpdateConnection = new SQLiteConnection(strConnectionString))
                    {
                        strFail = "9-" + i.ToString();
                        UpdateConnection.Open();
                        // All statements of one script commit together or are rolled back
                        // together; earlier scripts that already committed stay applied.
                        SQLiteTransaction UpdateTrans = UpdateConnection.BeginTransaction();
                        iCommand.Transaction = UpdateTrans;
                        strFail = "10-" + i.ToString();
                        try
                        {
                            for (int j = 0; j <= a1.Length - 1; j++)
                            {
                                iCommand.CommandTimeout = 15;
                                iCommand.CommandText = a1[j].ToString();
                                iCommand.Connection = UpdateConnection;
                                iCommand.ExecuteNonQuery();
                            }
                            UpdateTrans.Commit();
                        }
                        catch (Exception ex)
                        {
                            UpdateTrans.Rollback();
                            // The number in the message is the count of '|' pieces in the script,
                            // and the command text is the statement that was running.
                            throw new System.Exception(string.Format("Update DorneVex Table Fail #{0}: {1}\r\n{2}", a1Len.ToString(), iCommand.CommandText, ex.Message));
                        }
                        finally
                        {

                            SQLiteConnection.ClearAllPools();      // 強制關閉連線和釋放檔案鎖
                            UpdateConnection.Close();

                        }
                    }
                }
            }
            bIsSuccess = true;
        }
        catch (Exception ex)
        {
            bIsSuccess = false;
            // Catches every stage, including the rethrown script error, and reports it with the
            // stage breadcrumb.
            this.LastError = string.Format("更新主程式資料庫發生錯誤 #{0} : {1} ", strFail, ex.Message);
        }
        return bIsSuccess;
    }
}
