/*
 * Backs up and restores a local SQLite database file with the .HDB extension. It can wrap the
 * backup in a password header and TripleDES encryption, and it can append or read an XML trailer
 * that describes the backup. A backup runs through BackupDataBase, which calls
 * BackupSQLiteDatabase (copy plus WAL checkpoint), then SetPassword and EncFile when a password is
 * set. A restore of a marked, encrypted file needs RemoveMark first: it writes the data part to a
 * .RTemp file and sets isOverload, which DecFile reads to choose that file as input.
 * RestoreDataBase then decrypts the data, and RestoreDatabaseToExistDB replaces the live file.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using ACCDAL;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace DBBackup.DBBackup
{
    public class DBBackup
    {
        private int _authMode;

        private string _server;
        private string _loginUser;
        private string _password;
        private string _ErrorMsg;
        /// <summary>
        /// Set to true only by RemoveMark after it has written the .RTemp file; DecFile reads from
        /// that file when true and from the passed buffer otherwise.
        /// </summary>
        private bool isOverload;
        /// <summary>
        /// Supplies the connection string and SQLitefilePath, a path prefix to which the .HDB,
        /// .HDB-shm and .HDB-wal suffixes are appended.
        /// </summary>
        ACCDAL.ProcessDAL.DataObject objData = new ACCDAL.ProcessDAL.DataObject();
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
        /// Holds the message of the last failure recorded by RestoreDatabaseToExistDB, AddMark,
        /// ReadMark or RemoveMark; nothing here clears it on success.
        /// </summary>
        public string ErrorMsg
        {
            get
            {
                return _ErrorMsg;
            }
        }

        /// <summary>
        /// Both the SQL Server and the SQLite connections in this class are built from this same
        /// string.
        /// </summary>
        public string GetConnectionString()
        {
            return objData.ConnectionString;
        }

        /// <summary>
        /// Returns true when Open succeeds; a failing Open throws instead of returning false.
        /// </summary>
        public bool TestConnection(string DataBase)
        {
            SqlConnection Connection = new SqlConnection(GetConnectionString());
            Connection.Open();
            bool retVal = true;
            Connection.Close();
            return retVal;
        }
        public bool TestConnection()
        {
            return TestConnection("master");
        }

        /// <summary>
        /// Metadata that AddMark serializes with XmlSerializer and appends after the backup data;
        /// ReadMark and RemoveMark find it through the "/offset" text at the end of the file.
        /// </summary>
        [Serializable]
        public struct Mark
        {
            public string MyProductName;
            public string MarkDate;
            public string MarkTime;
            public string strMark;
            public bool Enc;
            public string DBType;
            public string CompanyName;
            public string DatabaseName;
            public string SQLEngineVer;
            public string ProductDBVer;
        }

        /// <summary>
        /// Returns true when the copy step succeeded. Example with a password and fileName "b": fin
        /// is "b.HDB", the plain copy goes to "b.DMP", the header is added in "b.DMP.TEMP", that
        /// file is encrypted into "b.HDB", and fileName becomes "b.HDB".
        /// </summary>
        public bool BackupDataBase(ref string fileName, bool EnablePassword, string Password)
        {
            string fin = fileName;
            FileInfo fi = new FileInfo(fileName);
            // The extension comparison is case sensitive, so "x.hdb" becomes "x.hdb.HDB".
            if (fi.Extension != ".HDB")
            {
                fin = fin + ".HDB";
            }
            // Any earlier backup with the final name is removed before anything is written.
            if (File.Exists(fin))
            {
                File.Delete(fin);
            }

            string ConStr = GetConnectionString();
            string fileName2;
            // With a password, the plain copy goes to a staging .DMP name built from the
            // unnormalized fileName, because the final .HDB name receives the encrypted output.
            if (EnablePassword)
            {
                fileName2 = fileName + ".DMP";
            }
            else
            {
                fileName2 = fin;
            }
            bool IsSuccess = false;
            // The source name is always this fixed prefix; it affects only the file names inside
            // the temp folder.
            if (BackupSQLiteDatabase("jalroNexAcc4", fileName2))
                IsSuccess = true;
            if (EnablePassword)
            {
                if (IsSuccess)
                {

                    string TempFile = fileName2 + ".TEMP";
                    // The header must be prepended before encryption so that DecFile finds the
                    // 50-byte password block at the start of the decrypted stream.
                    SetPassword(fileName2, TempFile, Password);
                    File.Delete(fileName2);

                    // Only the encrypted path writes the normalized name back through the ref
                    // parameter.
                    fileName = fin;

                    EncFile(TempFile, fileName);

                    File.Delete(TempFile);
                }
                else
                {
                    // On a failed copy the staging file is removed; File.Delete does nothing when
                    // the file was never created.
                    File.Delete(fileName2);
                }
            }

            return IsSuccess;
        }
        /// <summary>
        /// Copies the live database and its -shm/-wal companions into a temp folder, checkpoints
        /// the copy so WAL pages are merged into its .HDB file, then copies that single file to
        /// bakupsPath. Returns false instead of throwing when copying or checkpointing fails.
        /// </summary>
        public bool BackupSQLiteDatabase(string sourceDBName, string bakupsPath)
        {
            bool IsSuccess = false;

            // Records whether the temp folder already existed, which decides in finally whether
            // only the copied files or the whole folder is deleted.
            bool blnTempFolder = true;
            string tempFolder = "";
            // The -shm and -wal files travel with the main file because a checkpoint on the copy
            // can only merge changes present in its own WAL file.
            List<string> kpList = new List<string>() { ".HDB", ".HDB-shm", ".HDB-wal" };
            // A name without the prefix gets it added in front, so the temp copies always share
            // the same prefix.
            if (!sourceDBName.StartsWith("jalroNexAcc4"))
            {
                sourceDBName = "jalroNexAcc4" + sourceDBName;
            }
            string currFile = "";


            try
            {
                tempFolder = Path.Combine(ACCDAL.ProcessDAL.DataObject.SQLConfigPath, "QA4EDtmp") + Path.DirectorySeparatorChar;
                if (!System.IO.Directory.Exists(tempFolder))
                {
                    blnTempFolder = false;
                    System.IO.Directory.CreateDirectory(tempFolder);
                }

                foreach (string item in kpList)
                {
                    currFile = item;
                    string target = objData.SQLitefilePath + currFile;
                    // Missing companion files are skipped, so a database with only its .HDB file
                    // is still copied.
                    if (File.Exists(target))
                    {
                        System.IO.FileInfo fi = new System.IO.FileInfo(target);
                        fi.CopyTo(tempFolder + sourceDBName + currFile, true);
                    }
                }

            }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
            {
                return IsSuccess;
            }

            // Points at the temp copy, not the live file, so the checkpoint changes only the copy.
            string ConStr = string.Format("Data Source={0}{1}.HDB;Version=3;", tempFolder, sourceDBName);

            try
            {

                using (SQLiteConnection conn = new SQLiteConnection(ConStr))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        conn.Open();
                        // A FULL checkpoint writes every WAL frame into the main file, so the
                        // single .HDB copied next holds all committed data.
                        cmd.CommandText = "PRAGMA wal_checkpoint(FULL);";
                        cmd.ExecuteNonQuery();
                    }
                    conn.Dispose();
                }
                System.IO.FileInfo fi = new System.IO.FileInfo(tempFolder + sourceDBName + ".HDB");
                fi.CopyTo(bakupsPath, true);



            }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
            {
                return IsSuccess;
            }
            finally
            {
                try
                {
                    // This cleanup runs whether the checkpoint step succeeded or failed; an error
                    // during cleanup is rethrown to the caller.
                    if (blnTempFolder)
                    {
                        foreach (string item in kpList)
                        {
                            string trgPath = tempFolder + sourceDBName + item;
                            if (File.Exists(trgPath))
                                File.Delete(trgPath);
                        }
                    }
                    else
                    {
                        if (System.IO.Directory.Exists(tempFolder))
                            System.IO.Directory.Delete(tempFolder, true);
                    }
                }
                catch (Exception ex)
                {
                    throw;
                }
            }

            // Reached only when neither catch block has returned false.
            IsSuccess = true;
            return IsSuccess;
        }

        /// <summary>
        /// Returns a new provider with a fixed key and IV on each call, so output that EncFile
        /// writes in one run can be decrypted by DecFile in another.
        /// </summary>
        public TripleDESCryptoServiceProvider GetTripleDESCryptoServiceProvider()
        {
            TripleDESCryptoServiceProvider objTDESP = new TripleDESCryptoServiceProvider();
            objTDESP.Key = System.Text.Encoding.ASCII.GetBytes("KEY_PLACEHOLDER!");
            objTDESP.IV = new byte[] { 0xac, 0xdf, 0x0d, 0x2a, 0xfc, 0x66, 0x51, 0xd3 };
            return objTDESP;
        }

        /// <summary>
        /// Ends every SQL Server session connected to dataBase: sp_who lists sessions, the view
        /// sorted on dbname finds the matching rows, and each row's first column is sent as KILL
        /// &lt;spid&gt;.
        /// </summary>
        private void ClearSession(string dataBase)
        {
            SqlConnection Connection = new SqlConnection(GetConnectionString());
            SqlDataAdapter tempDataAdapter;
            DataTable temp_DT;
            SqlCommand mycommand;
            tempDataAdapter = new SqlDataAdapter("sp_who", Connection);
            tempDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            temp_DT = new DataTable();
            tempDataAdapter.Fill(temp_DT);

            DataView dataView = temp_DT.DefaultView;
            dataView.Sort = "dbname";
            DataRowView[] foundRows = dataView.FindRows(dataBase);
            if (foundRows.Length > 0)
            {
                Connection.Open();
                mycommand = new SqlCommand("KILL", Connection);
                for (int i = 0; i <= foundRows.Length - 1; i++)
                {
                    string user_id = foundRows[i][0].ToString();
                    int spid;
                    // Rows whose first column is not an integer are skipped rather than turned
                    // into a malformed KILL command.
                    if (!int.TryParse(user_id.Trim(), out spid))
                    {
                        continue;
                    }
                    mycommand.CommandText = "KILL " + spid.ToString();
                    // A KILL that throws is ignored so the remaining sessions are still processed.
                    try
                    {
                        mycommand.ExecuteNonQuery();
                    }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
                    catch (Exception ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
                    {

                    }
                }
                Connection.Close();
            }
        }

        /// <summary>
        /// Returns -1 when the password check in DecFile fails, otherwise the result of
        /// RestoreDatabaseToExistDB (1, or an exception). With a password, the decrypted data is
        /// written to FileName + ".TEMP" and restored from there.
        /// </summary>
        public int RestoreDataBase(string FileName, bool EnablePassword, string Password, byte[] DBBuffer = null)
        {
            try
            {
                string fdtmp;
                if (EnablePassword)
                {
                    fdtmp = FileName + ".TEMP";
                    // When isOverload is true (after RemoveMark), DecFile reads FileName +
                    // ".RTemp" and ignores the buffer.
                    if (!(DBBuffer == null))
                    {
                        if (!DecFile(FileName, fdtmp, Password, DBBuffer))
                        {
                            return -1;
                        }
                    }
                    else if (!DecFile(FileName, fdtmp, Password))
                    {
                        return -1;
                    }
                }
                else
                {
                    fdtmp = FileName;
                    // Without a password the file is restored as given, and any .RTemp file left
                    // by RemoveMark is removed.
                    File.Delete(FileName + ".RTemp");
                }
                int ret = RestoreDatabaseToExistDB(fdtmp);
                // 解密後的暫存檔不留在備份檔旁
                if (EnablePassword) File.Delete(fdtmp);
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Replaces the live .HDB file with sourceFile: checkpoints the live database so its WAL is
        /// merged, moves the live file into a temp folder, copies sourceFile into its place, then
        /// deletes the moved file.
        /// </summary>
        public int RestoreDatabaseToExistDB(string sourceFile)
        {
            // 回復資料庫狀態,成功：1, 其他問題：拋出例外
            int returnStatus = 1;
            string targetFileName = objData.SQLitefilePath + ".HDB";
            string tempFolder = Path.Combine(ACCDAL.ProcessDAL.DataObject.SQLConfigPath, "QA4EDRestoretmp");
            // Whether the temp folder existed beforehand decides whether finally removes it.
            bool exists = System.IO.Directory.Exists(tempFolder);
            try
            {
                if (!exists)
                {
                    System.IO.Directory.CreateDirectory(tempFolder);
                }
                // HDB :com.sqlite.database建議副檔名
                string backupTo;

                using (SQLiteConnection conn = new SQLiteConnection(GetConnectionString()))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA wal_checkpoint(FULL);", conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }

                // The moved-aside file is named by the current date in yyyyMMdd form and is
                // deleted only after the copy has succeeded.
                backupTo = Path.Combine(tempFolder, $"{DateTime.Now:yyyyMMdd}.HDB");
                File.Move(targetFileName, backupTo);
                File.Copy(sourceFile, targetFileName, true);
                File.Delete(backupTo);

                returnStatus = 1;

            }
            catch (Exception ex)
            {
                // The rethrow means callers see the exception; its message is also kept in
                // ErrorMsg.
                returnStatus = -1;
                _ErrorMsg = ex.Message;
                throw;
            }
            finally
            {
                if (!exists && Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }
            }


            return returnStatus;
        }

        /// <summary>
        /// Writes a 50-byte password header followed by every byte of fin into tempFile.
        /// </summary>
        private void SetPassword(string fin, string tempFile, string password)
        {
            // Pads with '|' to 50 bytes in Encoding.Default, not to 50 characters: the pad width
            // subtracts the extra bytes of multibyte characters. Example: 5 characters taking 7
            // bytes pad to 48 characters, giving 7 + 43 = 50 bytes; ASCII "abc" pads to 50
            // characters.
            password = password.PadRight(50 - (System.Text.Encoding.Default.GetByteCount(password) - password.Length), '|'); //'--產生加密前的Password:50個長度字串
            byte[] temp = System.Text.Encoding.Default.GetBytes(password); //'--將其存成ByteArray

            BinaryWriter fout = default(BinaryWriter);

            fout = new BinaryWriter(File.OpenWrite(tempFile));
            fout.Seek(0, SeekOrigin.Begin);
            //'--增加Password於最前面
            fout.Write(temp);

            BinaryReader fref = default(BinaryReader);

            fref = new BinaryReader(File.OpenRead(fin));
            byte bt = 0;
            try
            {
                // Copying stops when ReadByte throws EndOfStreamException at the end of fin.
                for (; ; )
                {
                    bt = fref.ReadByte();
                    fout.Write(bt);
                }
            }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (EndOfStreamException ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
            {
            }
            fref.Close();
            fout.Close();
        }

        /// <summary>
        /// TripleDES-encrypts fin byte by byte into feout. At the end of input, FlushFinalBlock
        /// writes the padded last block, without which the output could not be decrypted.
        /// </summary>
        private void EncFile(string fin, string feout)
        {
            ICryptoTransform des = GetTripleDESCryptoServiceProvider().CreateEncryptor();

            BinaryReader fref = new BinaryReader(File.OpenRead(fin));
            CryptoStream cs = new CryptoStream(File.OpenWrite(feout), des, CryptoStreamMode.Write);

            try
            {
                for (; ; )
                {
                    byte bt = fref.ReadByte();
                    cs.WriteByte(bt);
                }
            }
            catch (EndOfStreamException)
            {
                cs.FlushFinalBlock();
                cs.Flush();
            }

            cs.Close();
            fref.Close();
        }

        /// <summary>
        /// Decrypts, then checks the first 50 bytes against Password after removing every '|'. On a
        /// match it writes the remaining bytes to fdout and deletes the .RTemp input; on a mismatch
        /// it returns false without creating fdout.
        /// </summary>
        private bool DecFile(string fin, string fdout, string Password, byte[] DBBuffer = null)
        {
            ICryptoTransform des = GetTripleDESCryptoServiceProvider().CreateDecryptor();
            // The name passed in is the marked backup; its data part is expected in the .RTemp
            // file that RemoveMark writes.
            fin = fin + ".RTemp";

            CryptoStream cs;
            if (isOverload)
                cs = new CryptoStream(File.OpenRead(fin), des, CryptoStreamMode.Read);
            else
                cs = new CryptoStream(new MemoryStream(DBBuffer), des, CryptoStreamMode.Read);

            BinaryReader fref = new BinaryReader(cs);

            byte bt;
            byte[] temptPW = new byte[50];
            //'--先讀出解密檔案的前50Byte看看是否與密碼一致
            for (int i = 0; i <= 49; i++)
            {
                bt = fref.ReadByte();
                // temptPW starts zeroed, so += stores the byte unchanged.
                temptPW[i] += bt;
            }
            // Example: a stored header "abc" followed by 47 '|' decodes back to "abc" and matches
            // that password.
            if ((System.Text.Encoding.Default.GetString(temptPW).Replace("|", "") != Password))
            {
                return false;
            }
            BinaryWriter fout = new BinaryWriter(File.OpenWrite(fdout));
            try
            {
                for (; ; )
                {
                    bt = fref.ReadByte();
                    fout.Write(bt);
                }
            }
            catch (EndOfStreamException)
            {
                fout.Flush();
            }
            fout.Close();
            fref.Close();
            cs.Close();
            File.Delete(fin);


            return true;
        }
        /// <summary>
        /// Produces the XML bytes of the mark, in the same format ConverToObj reads back.
        /// </summary>
        byte[] ConvertToBinary(Mark stMark)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Mark));
            MemoryStream ms = new MemoryStream();
            xs.Serialize(ms, stMark);
            return ms.ToArray();
        }

        /// <summary>
        /// Appends the mark XML and then the text "/" plus the file's former length, so the trailer
        /// records where the data ends. Example: a 1000-byte backup with 400 bytes of XML grows to
        /// 1400 bytes, and "/1000" then makes it 1405.
        /// </summary>
        public bool AddMark(string filePath, Mark stMark)
        {
            bool IsSuccess = false;

            byte[] bytes = ConvertToBinary(stMark);
            FileStream fs;
            if (File.Exists(filePath))
            {
                fs = new FileStream(filePath, FileMode.Append, FileAccess.Write);
                // In Append mode this is the length before writing, which is the offset where the
                // mark starts.
                long filelen = fs.Length;
                for (int i = 0; i <= bytes.Length - 1; i++)
                {
                    fs.WriteByte(bytes[i]);
                }
                fs.Flush();
                fs.Close();

                // StreamWriter's default UTF-8 encoding writes the slash and digits as one byte
                // each, which ReadMark relies on when it reads bytes as characters.
                StreamWriter sw = new StreamWriter(filePath, true);
                sw.Write("/" + filelen.ToString());
                sw.Flush();
                sw.Close();

                IsSuccess = true;
            }
            else
            {
                _ErrorMsg = "備份檔不存在";
                IsSuccess = false;
            }


            return IsSuccess;
        }

        /// <summary>
        /// Reverses AddMark: scans back from the end for '/', parses the characters after it as the
        /// mark's start offset, and reads the bytes between that offset and the slash. With the
        /// 1405-byte file above, subDataLen is 5, the read starts at 1000 and takes 1405 - 1000 - 5
        /// = 400 bytes. Any failure returns an empty Mark and sets ErrorMsg.
        /// </summary>
        public Mark ReadMark(string filePath)
        {
            try
            {
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);

                byte[] b = new byte[101];
                // Only the last 100 bytes are searched, so the slash and digits must lie within
                // them; on a file shorter than 100 bytes the Position setter throws and the catch
                // runs.
                fs.Position = fs.Length - 100;
                fs.Read(b, 0, 100);

                System.Text.StringBuilder sbMarkIndex = new System.Text.StringBuilder();
                int subDataLen = 0;
                for (int i = b.Length - 1; i >= 0; i--)
                {
                    if (b[i] == '/')
                    {
                        // subDataLen counts from the slash to the last buffer slot, which equals
                        // the length of the "/offset" text.
                        subDataLen = (b.Length - 1) - i;
                        break;
                    }
                    else
                    {
                        sbMarkIndex.Insert(0, (char)b[i]);
                    }
                }
                fs.Position = Convert.ToInt64(sbMarkIndex.ToString());
                b = new byte[fs.Length - fs.Position - subDataLen];
                fs.Read(b, 0, b.Length);


                fs.Close();

                return ConverToObj(b);
            }
            catch (Exception ex)
            {
                _ErrorMsg = ex.Message;
                return new Mark();
            }
        }
        private Mark ConverToObj(byte[] buffer)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Mark));
            MemoryStream ms = new MemoryStream();
            ms.Write(buffer, 0, buffer.Length);
            ms.Seek(0, SeekOrigin.Begin);
            Mark obj = (Mark)xs.Deserialize(ms);
            return obj;
        }

        /// <summary>
        /// Checks that the trailer parses as a Mark, then copies the data part (the bytes before
        /// the mark offset) into filePath + ".RTemp" in 100 MB chunks and sets isOverload so
        /// DecFile reads that file. Returns the last chunk buffer, or null with ErrorMsg set on
        /// failure.
        /// </summary>
        public byte[] RemoveMark(string filePath)
        {
            try
            {
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);

                byte[] b = new byte[101];
                fs.Position = fs.Length - 100;
                fs.Read(b, 0, 100);

                System.Text.StringBuilder sbMarkIndex = new System.Text.StringBuilder();
                int subDataLen = 0;
                for (int i = b.Length - 1; i >= 0; i--)
                {
                    if (b[i] == '/')
                    {
                        subDataLen = (b.Length - 1) - i;
                        break;
                    }
                    else
                    {
                        sbMarkIndex.Insert(0, (char)b[i]);
                    }
                }
                fs.Position = Convert.ToInt64(sbMarkIndex.ToString());
                b = new byte[fs.Length - fs.Position - subDataLen];
                fs.Read(b, 0, b.Length);

                // The result is discarded; this call makes a file without a valid mark throw and
                // return null before anything is written.
                ConverToObj(b);

                int rMaxLength = 104857600; //'-每一次讀取104857600 byte=100MByte-'
                fs.Seek(0, System.IO.SeekOrigin.Begin);
                // Example: an offset of 250,000,000 gives BigFileCount 2, so two full chunks of
                // 104,857,600 bytes and a last chunk of 40,284,800 bytes are copied.
                int forCount = 0; int BigFileCount = (int)(Convert.ToInt64(sbMarkIndex.ToString()) / rMaxLength);
                FileStream ReleaseStream = new FileStream(filePath + ".RTemp", FileMode.OpenOrCreate, FileAccess.Write);

                for (forCount = 0; forCount <= BigFileCount; forCount++)
                {
                    if (forCount != BigFileCount)
                    {
                        b = new byte[(rMaxLength - 1) + 1];
                        fs.Read(b, 0, rMaxLength);
                        ReleaseStream.Write(b, 0, rMaxLength);
                    }
                    else
                    {
                        b = new byte[((long)(Convert.ToInt64(sbMarkIndex.ToString()) % rMaxLength) - 1) + 1];
                        fs.Read(b, 0, (int)(Convert.ToInt64(sbMarkIndex.ToString()) % rMaxLength));
                        ReleaseStream.Write(b, 0, (int)(Convert.ToInt64(sbMarkIndex.ToString()) % rMaxLength));
                    }
                }
                ReleaseStream.Flush();
                ReleaseStream.Close();

                // Set only after the .RTemp file is complete, so DecFile reads that file on the
                // next restore.
                isOverload = true;
                fs.Close();

                return b;
            }
            catch (Exception ex)
            {
                _ErrorMsg = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 測試資料庫連線
        /// </summary>
        /// <param name="CurrDatabase">資料庫編號</param>
        public bool TestDBConnection(string CurrDatabase = null)
        {
            // Tries CreateDataSet up to 50 times and returns true at the first attempt that does
            // not throw, or false when all 50 attempts fail.
            bool blnSQLLiteDB = false;
            int recCnt = 0;
            ACCDAL.BAS.BAS130 objBAS130 = new ACCDAL.BAS.BAS130();
            do
            {
                recCnt = recCnt + 1;
                try
                {
                    objBAS130.CreateDataSet();
                    blnSQLLiteDB = true;
                }
                catch (Exception ex)
                {
                    blnSQLLiteDB = false;
                }
            } while (!blnSQLLiteDB & (recCnt < 50));
            return blnSQLLiteDB;
        }

    }
}
