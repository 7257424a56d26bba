/*
 * During setup, copies a connection config and report templates from the install directory into a
 * shared folder under the public documents directory. Rollback and uninstall remove that folder.
 * Install reads the source directory from the SrcDir context parameter. All three methods share
 * the static paths built from the common documents folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.IO;

namespace SetupSettings
{
    [System.ComponentModel.RunInstaller(true)]
    public class SetupSettings : System.Configuration.Install.Installer
    {
        private const string ProductName = "DorneVex ACC 4.0 EDU";
        private const string Manufacturer = "Northwind-Soft.example";

        private static string publicDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
        /// <summary>
        /// Resolves to the common documents folder plus manufacturer and product subfolders, ending
        /// in a backslash so file names can be appended directly.
        /// </summary>
        private static string userConfigPath = string.Format("{0}\\{1}\\{2}\\", publicDocumentsPath, "Northwind-Soft.example", "DorneVex ACC 4.0 EDU");
        private static string customReportPath = userConfigPath + @"Source\";

        private static string AppFolderPath = "";

        // Override the 'Install' method.
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);
            // Tracks the last step reached; the outer catch prefixes it to the message, so a
            // failed config copy surfaces as "#5：" followed by the inner wrapped message.
            int iErrPos = 0;

            try
            {
                AppFolderPath = this.Context.Parameters["SrcDir"];
                iErrPos = 1;

                if (string.IsNullOrEmpty(AppFolderPath))
                {
                    iErrPos = 2;
                    throw new Exception("取得安裝路徑失敗");
                }

                string installResourcesPath = AppFolderPath + "\\Resources\\";
                string installRptBackUpPath = AppFolderPath + "\\RptBackUp";

                try
                {
                    iErrPos = 3;
                    if (!System.IO.Directory.Exists(customReportPath))
                    {
                        iErrPos = 4;
                        // CreateDirectory also creates the missing parent userConfigPath, which
                        // the config copy below targets.
                        System.IO.Directory.CreateDirectory(customReportPath);
                    }

                    iErrPos = 5;
                    // Overwrite is true, so each install replaces any existing connection config.
                    System.IO.File.Copy(installResourcesPath + @"SQLConnection.config", userConfigPath + @"SQLConnection.config", true);
                }
                catch (Exception ex)
                {
                    throw new Exception("建立參數設定檔失敗，失敗原因: " + ex.Message);
                }

                iErrPos = 6;
                // Throws if the RptBackUp folder is absent, reported as #6; only top-level .mrt
                // files are matched.
                string[] sourceFiles = Directory.GetFiles(installRptBackUpPath, "*.mrt");

                iErrPos = 7;
                foreach (string s in sourceFiles)
                {
                    string fileName = Path.GetFileName(s);
                    // Report files already present in the target are left untouched; only missing
                    // ones are copied.
                    if (!File.Exists(customReportPath + fileName))
                    {
                        File.Copy(s, customReportPath + fileName, true);
                    }
                }

                iErrPos = 8;
            }
            catch (Exception ex)
            {
                throw new Exception("#" + iErrPos.ToString() + "：" + ex.Message);
            }
        }

        // Override the 'Rollback' method.
        public override void Rollback(System.Collections.IDictionary savedState)
        {
            base.Rollback(savedState);

            try
            {
                if (Directory.Exists(userConfigPath))
                {
                    // This non-recursive delete succeeds only on an empty folder; any exception is
                    // swallowed so rollback continues.
                    Directory.Delete(userConfigPath);
                }
            }
            catch { }
        }
        // Override the 'Uninstall' method.

        public override void Uninstall(System.Collections.IDictionary savedState)
        {
            base.Uninstall(savedState);

            try
            {
                if (Directory.Exists(userConfigPath))
                {
                    // Deletes recursively, removing the config and all copied reports; errors are
                    // ignored.
                    Directory.Delete(userConfigPath, true);
                }
            }
            catch { }
        }
    }
}
