/*
 * Tests the AutoCopy setup: copyDirAndFile merging a source tree into an existing target, and Main
 * stopping with an exception when its settings dialog is cancelled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AutoCopy;
using Xunit;

namespace ACC.Tests
{
    /// <summary>The setup program 001: its copy step and its dialog's Cancel answer.</summary>
    public class AutoCopyTests
    {
        [Fact]
        public void CopyDirAndFile_CopiesTreeOverExistingTargetAndOverwritesOlderFiles()
        {
            // A unique root per run keeps parallel runs apart, and the finally block removes it.
            string root = Path.Combine(Path.GetTempPath(), "AutoCopyTests-" + Guid.NewGuid().ToString("N"));
            string src = Path.Combine(root, "Files");
            string tar = Path.Combine(root, "DorneVexAcc");
            Directory.CreateDirectory(Path.Combine(src, "Reports", "Sub"));
            Directory.CreateDirectory(Path.Combine(tar, "Reports"));
            File.WriteAllText(Path.Combine(src, "ACCWIN.exe.config"), "new");
            File.WriteAllText(Path.Combine(src, "Reports", "Sub", "a.mrt"), "deep");
            // The target already holds an older config and an unrelated file, so the test can
            // check overwrite and retention together.
            File.WriteAllText(Path.Combine(tar, "ACCWIN.exe.config"), "old");
            File.WriteAllText(Path.Combine(tar, "Reports", "keep.txt"), "keep");
            try
            {
                new CopyFile().copyDirAndFile(src, tar);

                Assert.Equal("new", File.ReadAllText(Path.Combine(tar, "ACCWIN.exe.config")));
                Assert.Equal("deep", File.ReadAllText(Path.Combine(tar, "Reports", "Sub", "a.mrt")));
                Assert.Equal("keep", File.ReadAllText(Path.Combine(tar, "Reports", "keep.txt")));
                // Three files are expected: the config, the nested a.mrt and keep.txt, with
                // nothing extra.
                Assert.Equal(3, Directory.GetFiles(tar, "*", SearchOption.AllDirectories).Length);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void Main_CancelInSettingsDialogStopsSetupWithItsMessage()
        {
            // The dialog is modal: a timer on this thread answers it with its own Cancel button.
            var timer = new Timer { Interval = 100 };
            // The timer runs on this thread, so it fires inside the dialog's modal loop and can
            // press Cancel there.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is fmSetupDataBase2) { timer.Stop(); f.CancelButton.PerformClick(); return; }
            };
            timer.Start();
            var ex = Assert.Throws<Exception>(() => AppRun.Main());
            timer.Dispose();

            Assert.Equal("安裝中斷，請重新安裝!!", ex.Message);
            // The connection string stays null, because the cancelled dialog never supplied one.
            Assert.Null(ConnInfo.connstr);
        }
    }
}
