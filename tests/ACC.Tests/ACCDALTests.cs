/*
 * Checks the data layer against a private SQLite database created in a new temp folder, seeded
 * with the same helper calls the login uses. The checks cover login and rights, menus, parameters,
 * date parsing, reports, master data and the opening-close postings. The constructor points
 * DataObject's static config path at that folder and sets the connection string. Dispose restores
 * the earlier path and deletes the folder. Because that path is shared by every class in the
 * collection, these tests run one at a time, and ACCBASTests builds one instance per test for its
 * own database. Scalar and Exec open a fresh connection for each statement.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ACCBLL;
using ACCDAL;
using ACCDAL.BAS;
using ACCDAL.ProcessDAL;
using Xunit;

namespace ACC.Tests
{
    /// <summary>
    /// ACCDAL on a fresh SQLite database that ACCDBAccess.SQLHelper creates and seeds from the shipped
    /// schema script, found through DataObject.SetConnectionString as frmLogin sets it. The database path is static, so every test that sets it shares this collection.
    /// </summary>
    [Collection("ACC database")]
    public class ACCDALTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps every test's folder apart, across classes and across runs.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ACCDALTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the path as it was
        /// before the constructor replaces it.
        /// </summary>
        private readonly string _configPath = DataObject.SQLConfigPath;

        public ACCDALTests()
        {
            // The one data folder, with the database created and seeded as the login does it.
            DataObject.SQLConfigPath = _folder;
            // The order matters: the config path is set, the database path is read, the database
            // file is created and seeded, and only then is the connection string set. DataObject
            // instances created afterwards connect to that database.
            string dataBasePath = new MasterDatabaseManager().DataBasePath;
            ACCDBAccess.SQLHelper sqlHelper = new ACCDBAccess.SQLHelper();
            sqlHelper.CreateDataBase(Path.Combine(dataBasePath, "jalroNexAcc4.HDB"));
            sqlHelper.AppendData(Config.GDataSourceFileNameB);
            new DataObject().SetConnectionString(dataBasePath);
        }

        public void Dispose()
        {
            DataObject.SQLConfigPath = _configPath;
            // An IOException, for example a database file still held open, is swallowed so cleanup
            // cannot fail the test. Other exceptions still propagate.
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Builds a one-row AccUsers table in the shape that SY110's add and update take. LoginName
        /// is left empty.
        /// </summary>
        private static DataSet UserRow(string id, string password)
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("AccUsers");
            foreach (string c in new[] { "UserID", "UserName", "PasswordCode", "Remind", "LoginName" })
                t.Columns.Add(c);
            t.Rows.Add(id, "會計 " + id, password, "hint", "");
            return ds;
        }

        private static void AddUser(string id, string password)
        {
            SY110 users = new SY110();
            // If the add fails, the data layer's message becomes the assertion message.
            Assert.True(users.RunAddData(UserRow(id, password)), users.GetMessage(true));
        }

        /// <summary>frmLogin's rule over what UserAuth.LoginValidated returns.</summary>
        private static bool Login(string user, string password)
        {
            // The user is accepted only when a row came back, IsQuit is false, and the stored
            // PasswordCode equals the hash of the given password. A wrong password fails on the
            // hash, and an unknown user returns no row.
            DataTable row = new UserAuth().LoginValidated(user, password).Tables["User"];
            return row.Rows.Count > 0 && !Convert.ToBoolean(row.Rows[0]["IsQuit"])
                && row.Rows[0]["PasswordCode"].ToString() == Crypto.GetHashValue(password);
        }

        [Fact]
        public void Login_AcceptsTheRightPasswordOnly_AndRefusesAUserWhoLeft()
        {
            Assert.True(Login("admin", "9999"));
            Assert.False(Login("admin", "1234"));
            Assert.False(Login("nobody", "9999"));

            AddUser("u01", "pw");
            Assert.True(Login("u01", "pw"));
            // An update made with isQuit set marks the user as having left. Login then refuses
            // even the right password.
            SY110 users = new SY110 { isQuit = true };
            Assert.True(users.RunUpdateData(UserRow("u01", "")), users.GetMessage(true));
            Assert.False(Login("u01", "pw"));
        }

        [Fact]
        public void Menu_AdminSeesEveryWindowProgram_AnotherUserOnlyWhatIsGranted()
        {
            DataTable admin = new GetMenu().CreateDataSet("admin", "Window");
            Assert.NotEmpty(admin.Rows);
            // Each menu row's ModuleID is the first two characters of its ProgramID.
            Assert.All(admin.Rows.Cast<DataRow>(), r => Assert.Equal(r["ModuleID"].ToString(), r["ProgramID"].ToString().Substring(0, 2)));
            Assert.Contains(admin.Rows.Cast<DataRow>(), r => r["ProgramID"].ToString() == "BAS140" && r["AssemblyName"].ToString() == "ACCBAS");

            AddUser("u02", "pw");
            // Rights created with a null argument grant nothing, so the user's menu comes back
            // empty.
            Assert.True(new SY130().InsertUserAuthority("u02", null));
            Assert.Empty(new GetMenu().CreateDataSet("u02", "Window").Rows);

            Grant("u02", "BAS140");
            DataTable menu = new GetMenu().CreateDataSet("u02", "Window");
            Assert.Equal(new[] { "BAS140" }, menu.Rows.Cast<DataRow>().Select(r => r["ProgramID"].ToString()));
        }

        /// <summary>
        /// Writes one UserAuthority row with Running set to true through SY130's update, failing
        /// the test with SY130's message if the update does not succeed.
        /// </summary>
        private static void Grant(string user, string program)
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("UserAuthority");
            t.Columns.Add("UserID");
            t.Columns.Add("ProgramID");
            t.Columns.Add("Running", typeof(bool));
            t.Rows.Add(user, program, true);
            SY130 rights = new SY130();
            Assert.True(rights.RunUpdateData(ds), rights.GetMessage(true));
        }

        [Fact]
        public void CheckAuthority_AdminPasses_OthersNeedARunningGrant()
        {
            Utility utility = new Utility();
            // Admin passes without any grant row; the other user passes only on the program
            // granted with Running set.
            Assert.True(utility.CheckAuthority("admin", "SYS110"));

            AddUser("u03", "pw");
            new SY130().InsertUserAuthority("u03", null);
            Grant("u03", "BAS140");
            Assert.True(utility.CheckAuthority("u03", "BAS140"));
            Assert.False(utility.CheckAuthority("u03", "SYS110"));
            Assert.False(utility.CheckAuthority("nobody", "BAS140"));
        }

        [Fact]
        public void Parameter_IsWrittenAndReadBack()
        {
            Utility utility = new Utility();
            // Before any parameter is written, the accounting standard reads as GAAP.
            Assert.Equal("GAAP", new DataObject().AccStandard);

            // The writer returns 1, both for an existing parameter and for a new one.
            Assert.Equal(1, utility.CreateUpdateParValue("accDays", "15"));
            Assert.Equal("15", new DataObject().GetSetParameter("accDays"));
            Assert.Equal(1, utility.CreateUpdateParValue("NewTestParameter", "x"));
            Assert.Equal("x", Parameters.GetParameter("NewTestParameter"));
            // A parameter that does not exist reads as an empty string.
            Assert.Equal("", utility.GetParValue("NoSuchParameter"));

            // The backup date that DBBackup and frmLogin write is the one frmMain reads.
            new AccParameter().SetBackUpDate("2024/05/06");
            Assert.Equal(new DateTime(2024, 5, 6), Convert.ToDateTime(utility.GetParValue("BackUpDate")));
        }

        [Fact]
        public void DateParsers_FillTheRangeAndRefuseABadDate()
        {
            // The two sentinels show that empty input is replaced by the full range.
            string beg = "unchanged", end = "unchanged";
            Assert.True(Parser.ParseStringToMinDateString("", ref beg));
            Assert.True(Parser.ParseStringToMaxDateString("", ref end));
            Assert.Equal(Parser.MinDateYear + "/01/01", beg);
            Assert.Equal(Parser.MaxDateYear + "/12/31", end);

            Assert.True(Parser.ParseStringToMinDateString("2024", ref beg));
            // Given only a year and a month, the max parser fills in the month's last day.
            // February 2024 is a leap month, hence 29.
            Assert.True(Parser.ParseStringToMaxDateString("2024/2", ref end));
            Assert.Equal("2024/01/01", beg);
            Assert.Equal("2024/02/29", end);
            Assert.True(Parser.ParseStringToMaxDateString("2024/03/15", ref end));
            Assert.Equal("2024/03/15", end);
            Assert.Equal("2024/03/15", Parser.ParseDateToDateString(new DateTime(2024, 3, 15)));

            // An impossible month and day return false and leave the ref argument as it was. An
            // error text is set.
            Assert.False(Parser.ParseStringToMinDateString("2024/13/40", ref beg));
            Assert.Equal("2024/01/01", beg);
            Assert.NotEqual("", Parser.LastErrorMessage);
            Assert.False(Parser.ParseStringToMaxDateString("1800/01/01", ref end));
            Assert.False(Parser.ParseDateStringToMinDate("abc", out DateTime _));
            Assert.True(Parser.ParseDateStringToMaxDate("2024/12/31", out DateTime _));
            // A successful parse resets LastErrorMessage to empty.
            Assert.Equal("", Parser.LastErrorMessage);
        }

        [Fact]
        public void BalanceSheetPrint_SplitsAssetsFromEquity_AndSumsItemsIntoTheirControlAccount()
        {
            Utility utility = new Utility();
            utility.CreateUpdateParValue("accStart", "2024");
            utility.CreateUpdateParValue("accMon", "01");
            utility.CreateUpdateParValue("accCloseDateGAAP", "2023/12/31");
            using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                // Two sub-items of 1111, an equity item, and a 999 row under AccountingStandard 2.
                // The GAAP report does not count the 999 row, so 111101 shows 100.
                cmd.CommandText = "INSERT INTO AccItemGAAP(ItemID,ItemChineseName,FourthClassID,AccTorF) VALUES('111101','零用金','1111',1),('111102','庫存現金','1111',1);"
                    + "INSERT INTO AccBalance(AccYM,ItemID,DepNo,DebitAMT,CreditAMT,Balance,AccountingStandard) VALUES"
                    + "('202400','111101','001',100,0,100,'0'),('202400','111102','001',50,0,50,'0'),('202400','3351','001',0,150,150,'0'),('202400','111101','001',999,0,999,'2')";
                cmd.ExecuteNonQuery();
            }
            ACCDAL.PRT.PRT161 report = new ACCDAL.PRT.PRT161 { BegNo = "", EndNo = "", Year = "2024", Mon = "3" };

            // At level 0, asset items land in PRT161 and equity in PRT162.
            DataSet detail = report.CreateDataSet(0, "GAAP");
            Assert.Equal(new[] { "111101", "111102" }, detail.Tables["PRT161"].Rows.Cast<DataRow>().Select(r => r["Itemid"].ToString()));
            Assert.Equal(100m, Convert.ToDecimal(detail.Tables["PRT161"].Rows[0]["CurAMT"]));
            Assert.Equal("3351", detail.Tables["PRT162"].Rows[0]["Itemid"]);

            // At level 1 the two sub-items roll up into their control account: 100 + 50 = 150
            // under 1111.
            DataTable control = report.CreateDataSet(1, "GAAP").Tables["PRT161"];
            Assert.Equal("1111", Assert.Single(control.Rows.Cast<DataRow>())["Itemid"]);
            Assert.Equal(150m, Convert.ToDecimal(control.Rows[0]["CurAMT"]));
        }

        [Fact]
        public void Customer_IsAddedUpdatedAndDeleted_AndADuplicateIsRefused()
        {
            BAS140 customers = new BAS140();
            DataSet ds = customers.CreateDataSet();
            DataRow row = ds.Tables["BAS140"].NewRow();
            row["CustomerID"] = "C001";
            row["CustomerAttribName"] = "甲公司";
            row["CustomerName"] = "甲股份有限公司";
            row["PayDays"] = 30;
            ds.Tables["BAS140"].Rows.Add(row);
            Assert.True(customers.RunAddData(ds), customers.GetMessage(true));

            // Adding the same customer again is refused with a message about the duplicate.
            Assert.False(customers.RunAddData(ds));
            Assert.Contains("重覆", customers.GetMessage(true));

            row["CustomerAttribName"] = "乙公司";
            Assert.True(customers.RunUpdateData(ds), customers.GetMessage(true));
            // BegID and EndID narrow later CreateDataSet calls to C001.
            customers.BegID = "C001";
            customers.EndID = "C001";
            Assert.Equal("乙公司", customers.CreateDataSet().Tables["BAS140"].Rows[0]["CustomerAttribName"]);

            // After the delete, the same range reads back empty.
            Assert.True(customers.RunDeleteData(ds), customers.GetMessage(true));
            Assert.Empty(customers.CreateDataSet().Tables["BAS140"].Rows);
        }

        private static object Scalar(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        private static void Exec(string sql)
        {
            // The text can hold several statements separated by semicolons; SQLite runs them all
            // in one ExecuteNonQuery.
            using (SQLiteConnection conn = new SQLiteConnection(new DataObject().ConnectionString))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void OpeningTotals_SumTheDepartmentBalances()
        {
            // frmBAS000 shows these two totals of the opening balances.
            Exec("INSERT INTO AccItemDetailGAAP(ItemID,DepNo,DBalance,CBalance) VALUES('1111','001',100.5,0),('1111','001',50,0),('3351','001',0,150.5)");
            GetData data = new GetData();
            Assert.Equal(150.5m, data.GetStartAccountAMT_D());
            Assert.Equal(150.5m, data.GetStartAccountAMT_C());
        }

        [Fact]
        public void OpeningClose_PostsEveryMonthRow_PastAnEquityAdjustmentLine()
        {
            Utility utility = new Utility();
            utility.CreateUpdateParValue("accYear", "2024");
            utility.CreateUpdateParValue("accMon", "01");
            // One transfer voucher of the year before: 前期損益調整 3352 sorts before 4111.
            Exec("INSERT INTO AccVoucherGAAP(VoucherID,VoucherDate,VoucherType,IsVoid) VALUES('1120615000001','2023-06-15 00:00:00','3',0);"
                + "INSERT INTO AccVoucherDetailGAAP(VoucherID,SEQ,ItemID,DepNo,DAmount,CAmount) VALUES"
                + "('1120615000001',1,'1111','001',300,0),('1120615000001',2,'3352','001',0,100),('1120615000001',3,'4111','001',0,200)");

            // The year parameter is unchanged afterwards.
            Assert.True(new CSAccounting().CreatStartAccount());

            Assert.Equal("2024", utility.GetParValue("accYear"));
            // The 4111 line comes after the 3352 line, yet its credit of 200 is posted to the
            // month row. Posting therefore went past the equity adjustment line.
            Assert.Equal(200m, Convert.ToDecimal(Scalar("SELECT CreditAMT FROM AccBalance WHERE AccYM='202306' AND ItemID='4111'")));
        }

        [Fact]
        public void OpeningClose_CarriesTheCloseItemsForward_PastAnEquityAdjustmentItem()
        {
            Utility utility = new Utility();
            utility.CreateUpdateParValue("AccountingStandard", "1");
            utility.CreateUpdateParValue("accYear", "2024");
            utility.CreateUpdateParValue("accMon", "01");
            // The close date is set for the standard the balances below are stored under.
            utility.CreateUpdateParValue("accCloseDateEAS", "2023/12/31");
            // Two close items that carry their own balances; 本期損益 3353 sorts before 3361.
            Exec("INSERT INTO AccCloseItem(ItemID) VALUES('3353'),('3361');"
                + "INSERT INTO AccBalance(AccYM,ItemID,DepNo,DebitAMT,CreditAMT,Balance,AccountingStandard) VALUES"
                + "('202306','3353','001',0,100,100,'1'),('202306','3361','001',0,200,200,'1')");

            Assert.True(new CSAccounting().CreatStartAccount());

            // 3361 sorts after 3353, and its credit of 200 still reaches the opening row under
            // standard 1.
            Assert.Equal(200m, Convert.ToDecimal(Scalar("SELECT CreditAMT FROM AccBalance WHERE AccYM='202400' AND ItemID='3361' AND AccountingStandard='1'")));
        }

        [Fact]
        public void EquityDepartmentBalances_AreSavedWithTheirSumsOnTheItem()
        {
            AccIncome income = new AccIncome();
            DataTable detail = income.CreateDataSet().Tables["Acc3352"];
            // Values are given in column order: item, department, debit, credit, and an empty last
            // column.
            detail.Rows.Add("3352", "001", 0, 120, "");
            detail.Rows.Add("3352", "002", 30, 0, "");
            Assert.True(income.RunUpdateData(detail), income.GetMessage(true));

            Assert.Equal(new[] { "001 0 120", "002 30 0" }, income.CreateDataSet().Tables["Acc3352"].Rows.Cast<DataRow>()
                .Select(r => r["DepNo"] + " " + Convert.ToDecimal(r["DBalance"]).ToString("0") + " " + Convert.ToDecimal(r["CBalance"]).ToString("0")));
            DataRow item = income.CreateDataSet().Tables["ACCBoth"].Select("ItemID='3352'").Single();
            // The item row holds the department sums: debits 0 + 30 = 30, credits 120 + 0 = 120.
            Assert.Equal(new[] { 30m, 120m }, new[] { Convert.ToDecimal(item["DBalance"]), Convert.ToDecimal(item["CBalance"]) });
        }

        [Fact]
        public void CostReport_CountsVouchersOfTheFiscalYearsSecondCalendarYear()
        {
            // Fiscal year from July 2024: a March 2025 voucher still belongs to it.
            Utility utility = new Utility();
            utility.CreateUpdateParValue("accYear", "2024");
            // A fiscal year starting in month 07 runs into the next calendar year.
            utility.CreateUpdateParValue("accMon", "07");
            Exec("INSERT INTO AccVoucherGAAP(VoucherID,VoucherDate,VoucherType,IsVoid) VALUES('1140310000001','2025-03-10 00:00:00','3',0);"
                + "INSERT INTO AccVoucherDetailGAAP(VoucherID,SEQ,ItemID,DepNo,DAmount,CAmount) VALUES"
                + "('1140310000001',1,'5121','001',800,0),('1140310000001',2,'1111','001',0,800)");

            // The report range covers only the month of the voucher in the second calendar year.
            ACCDAL.PRT.PRT190 report = new ACCDAL.PRT.PRT190 { BegNo = "", EndNo = "", BegYear = "2025", BegMon = "3", EndYear = "2025", EndMon = "3" };
            DataRow row = Assert.Single(report.CreateDataSet().Tables["LogBal"].Rows.Cast<DataRow>());
            Assert.Equal("5121", row["ItemID"]);
            // The debit of 800 on 5121 is counted for that month, and no other item shows up.
            Assert.Equal(800m, Convert.ToDecimal(row["CurAMT"]));
        }
    }
}
