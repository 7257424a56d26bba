using System;
using System.IO;
using System.Windows.Forms;

namespace AutoCopy
{
    public class CopyFile
    {
        public CopyFile()
        {
        }

        /// <summary>
        /// 复制文件夹和文件到指定目录
        /// </summary>
        /// <param name="source">原始目录</param>
        /// <param name="target">目标目录</param>
        public void copyDirAndFile(string source, string target)
        {
            //复制所有文件夹
            foreach (string dirStr1 in Directory.GetDirectories(source))
            {
                string dirStr = dirStr1;
                // foldPath keeps the leading separator, e.g. "/Files/Reports" gives "/Reports", so
                // no separator is added when joining it to source or target.
                string foldPath = dirStr.Substring(dirStr.LastIndexOf(Path.DirectorySeparatorChar));
                // The folder is created before recursing so the files copied one level down always
                // have a place to land; existing folders are left as they are.
                Directory.CreateDirectory(string.Format("{0}{1}", target, foldPath));
                copyDirAndFile(string.Format("{0}{1}", source, foldPath), string.Format("{0}{1}", target, foldPath));
            }

            //复制所有文件
            foreach (string fileStr1 in Directory.GetFiles(source))
            {
                // fileName keeps its leading separator, so the target path is target plus "/name";
                // the final true overwrites any file already in the target folder.
                string fileStr = fileStr1;
                string fileName = fileStr.Substring(fileStr.LastIndexOf(Path.DirectorySeparatorChar));
                File.Copy(fileStr, string.Format("{0}{1}", target, fileName), true);
            }

        }
    }
}
