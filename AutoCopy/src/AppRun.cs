/*
 * Shows the database setup dialog. On OK, it stores the chosen connection string in ConnInfo and
 * copies the Files folder beside the program into a folder beside the program's own folder. Any
 * other dialog result throws out of Main.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AutoCopy
{
    public class AppRun
    {
        [STAThreadAttribute]
        public static void Main()
        {
            string CONNSTR;
            fmSetupDataBase2 frmSetup;
            CopyFile obj_copyfile;
            SY150 connsystemno;
            string srcPath = Path.Combine(Application.StartupPath, "Files");
            // The ".." step moves up one level, so a startup path of App\bin gives a target folder
            // directly under App.
            string tarPath = Path.Combine(Application.StartupPath, "..", "DorneVexAcc");

            //新系統系列號
            obj_copyfile = new CopyFile();
            connsystemno = new SY150();

            frmSetup = new fmSetupDataBase2();
            if (frmSetup.ShowDialog() == DialogResult.OK)
            {
                // The connection string goes to ConnInfo, where the data classes read it; the
                // copy step does not use it.
                CONNSTR = frmSetup.connStr;
                ConnInfo.connstr = CONNSTR;
                obj_copyfile.copyDirAndFile(srcPath, tarPath);

                frmSetup.Close();
            }
            else
            {
                throw new Exception("安裝中斷，請重新安裝!!");
            }
        }
    }
}
