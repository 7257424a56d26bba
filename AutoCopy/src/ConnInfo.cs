/*
 * Single static slot that AppRun fills and DataObject reads.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AutoCopy
{
    public class ConnInfo
    {
        public static string connstr;
    }
}
