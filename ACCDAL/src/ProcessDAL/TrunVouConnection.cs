/*
 * Describes one SQL Server connection target: it stores host, instance, database, credentials, an
 * id and a product type code. It builds a connection string from these values and turns the code
 * into a product and a version label. ConnectionString prefers the server name reported by
 * DataObject over the stored host. TestAccConnection opens a connection with that string and
 * reports failure only by throwing.
 */
using System;
using System.Data.SqlClient;

namespace ACCDAL.ProcessDAL
{
    public class TrunVouConnection
    {
        /// <summary>
        /// The product a connection belongs to; ProductName maps type codes to these members.
        /// </summary>
        public enum DorneVexProduct
        {
            進銷存,
            維修進銷存,
            固定資產與消耗品管理
        }
        private String _Host = "";
        private String _InstanceName = "";
        private String _DBName = "";
        private String _Account = "";
        private String _PWD = "";
        private int _ConnUID = 0;
        /// <summary>
        /// Stays -1 until the constructor stores the caller's code; ProductName maps -1 to no
        /// product.
        /// </summary>
        private int _ProductType = -1;
        public String ConnectionString
        {
            get
            {
                DataObject oDO = new DataObject();
                string instanceFromServer = oDO.ServerName();
                string server = _Host;
                // When DataObject.ServerName() neither contains "(local)" nor equals ".", its part
                // before the first backslash replaces the stored host. For example,
                // "SRV1\SQLEXPRESS" gives server "SRV1", while "(local)\X" or "." keeps _Host.
                if (instanceFromServer.IndexOf("(local)") == -1 && instanceFromServer != ".")
                {
                    server = instanceFromServer.Split('\\')[0];
                }
                else
                {
                    server = _Host;
                }
                    // _InstanceName, when not empty, is appended after a backslash. Server "PC01", instance
                    // "QB" and database "D1" give "server=PC01\QB;database=D1;uid=...;pwd=...".
                    return "server=" + server + (string.IsNullOrEmpty(_InstanceName) ? "" : "\\" + _InstanceName)
                        + ";database=" + _DBName + ";uid=" + _Account
                        + ";pwd=" + _PWD;
            }

        }
        public int ConnUID
        {
            get
            {
                return _ConnUID;
            }
        }
        public String CompanyName { get; set; }
        public String Host
        {
            get
            {
                return _Host;
            }
        }
        public String InstanceName
        {
            get
            {
                return _InstanceName;
            }
        }
        public String DBName
        {
            get
            {
                return _DBName;
            }
        }
        public int ProductType
        {
            get
            {
                return _ProductType;
            }
        }
        public String Account
        {
            get
            {
                return _Account;
            }
        }

        public String Password
        {
            get
            {
                return _PWD;
            }

        }
        public DorneVexProduct? ProductName
        {
            get
            {
                // Codes 1-3 and 4-6 name the same three products in the same order, so 2 and 5
                // both give 維修進銷存, and ProductVersion tells the two ranges apart. Any other code,
                // including the default -1, gives null.
                switch (_ProductType)
                {
                    case 1:
                        return DorneVexProduct.進銷存;
                    case 2:
                        return DorneVexProduct.維修進銷存;
                    case 3:
                        return DorneVexProduct.固定資產與消耗品管理;
                    case 4:
                        return DorneVexProduct.進銷存;
                    case 5:
                        return DorneVexProduct.維修進銷存;
                    case 6:
                        return DorneVexProduct.固定資產與消耗品管理;
                    default:
                        return null;
                }
            }
        }

        public String ProductShowName
        {
            get
            {
                // When ProductName is null, the nullable's ToString returns an empty string rather
                // than throwing.
                return this.ProductName.ToString();
            }
        }

        public String ProductVersion
        {
            get
            {
                // Codes above 3 report "4.0"; every other code, including 0 and -1 with no
                // product, reports "3.0R2".
                return (_ProductType > 3) ? "4.0" : "3.0R2";
            }

        }

        public String Notes { get; set; }

        /// <summary>
        /// Stores each argument as given, with no checks; ConnectionString reads the stored values
        /// again on every access.
        /// </summary>
        public TrunVouConnection(int connUID, String host, String instanceName, String dbName, String account, String pwd,int prdouctType)
        {
            _ConnUID = connUID;
            _Host = host;
            _InstanceName = instanceName;
            _DBName = dbName;
            _Account = account;
            _PWD = pwd;
            _ProductType = prdouctType;
        }

        /// <summary>
        /// Returns true when the connection opens; every failure becomes a thrown Exception, so
        /// callers catch rather than test for false. SQL error 26 gets its own message, other
        /// SqlExceptions share a second one, and any other exception is wrapped with its message.
        /// </summary>
        public bool TestAccConnection()
        {
            bool flag;
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                try
                {
                    conn.Open();
                    flag = true;
                }
                catch (SqlException err)
                {
                    flag = false;
                    if (err.Number == 26)
                    {
                        throw new Exception("伺服器位址或執行個體錯誤");
                    }
                    else
                    {
                        throw new Exception("無法連接伺服器或執行個體!");
                    }
                }
                catch (Exception err)
                {
                    flag = false;
                    throw new Exception("測試連線失敗:"+err.Message);
                }
                finally
                {
                    // Closes the connection whether Open succeeded or threw; the using block then
                    // disposes it.
                    conn.Close();
                }
            }
            return flag;
        }
    }
}
