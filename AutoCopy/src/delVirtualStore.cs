/*
 * Returns the current Windows user name through the ANSI GetUserNameA export, for Module1's
 * per-user folder path.
 */
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AutoCopy
{
    public class delVirtualStore
    {
        [DllImport("advapi32.dll", EntryPoint = "GetUserNameA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int GetUsername([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpbuffer, ref int nSize);

        public string GetName()
        {
            string l = new string(' ', 25);
            //新建一个字符串
            int r;
            string UserName;
            int i = 25;
            //设置字符串的长度
            r = GetUsername(ref l, ref i);
            // The API fills the 25-space buffer and ends the name with a NUL; Left keeps the text
            // before it.
            UserName = Strings.Left(l, Strings.InStr(l, "\0", CompareMethod.Binary) - 1);
            return UserName;
        }
    }
}
