/*
 * Tests ACCPub's voucher (VOU100) and bank-slip (BNK100) classes against a full-schema database
 * that an ACCDALTests instance builds and later disposes. Each test fills DataSets with the table
 * and column names these classes expect and runs their add, update or void methods. Scalar then
 * checks the stored results. The voucher test covers numbering and read-back, and the bank test
 * follows one account's balance through every step.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using ACCDAL;
using ACCDAL.ProcessDAL;
using ACCPub.BNK;
using ACCPub.VOU;
using Xunit;

namespace ACC.Tests
{
    /// <summary>
    /// 013 ACCPub's voucher and bank-slip classes on a fresh database built from the shipped schema.
    /// The database comes from ACCDALTests' set-up (same static path, same collection).
    /// </summary>
    [Collection("ACC database")]
    public class ACCPubTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before each test body, so the database exists before any test
        /// code; disposal is delegated to the same instance.
        /// </summary>
        private readonly ACCDALTests _database = new ACCDALTests();

        public void Dispose()
        {
            _database.Dispose();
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

        [Fact]
        public void BalancedVoucher_IsNumberedSavedAndReadBack()
        {
            VOU100 vou = VOU100.GetProfile();
            // accDateStyle 'E': ROC year + MMdd, then a serial up to 13 characters.
            string id = vou.AddID("2024/03/15");
            // ROC year 113 for 2024 plus 0315 gives 1130315, and a six-digit serial 000001 fills
            // the 13 characters.
            Assert.Equal("1130315000001", id);

            DataSet ds = new DataSet();
            DataTable master = ds.Tables.Add("VOU100Master");
            // Columns are added as strings under the names the voucher class works with; the
            // ExcRate and Amount values are converted on the way in.
            foreach (string c in new[] { "VoucherID", "VoucherDate", "VoucherType", "Status", "SysUser", "SysDate", "Amount", "Notes", "Source", "VouCount", "CurrName", "ExcRate" })
                master.Columns.Add(c);
            master.Rows.Add(id, "2024/03/15", "3", "1", "admin", "2024/03/15", 500, "現金增資", "", 2, "NTD", 1);
            DataTable detail = ds.Tables.Add("VOU100Detail");
            foreach (string c in new[] { "VoucherID", "SEQ", "ItemID", "DepNo", "Notes", "DAmount", "CAmount", "CurrDAmount", "CurrCAmount" })
                detail.Columns.Add(c);
            // Debit 500 on 1111 and credit 500 on 3351 make the voucher balance.
            detail.Rows.Add(id, 1, "1111", "001", "現金", 500, 0, 500, 0);
            detail.Rows.Add(id, 2, "3351", "001", "增資", 0, 500, 0, 500);
            Assert.True(vou.RunAddData(ds), vou.GetMessage(true));
            // Once the voucher is saved, the next number for the same day advances to serial
            // 000002.
            Assert.Equal("1130315000002", vou.AddID("2024/03/15"));

            // BegID and EndID bound the range CreateDataSet reads; equal values read back only
            // this voucher.
            vou.BegID = id;
            vou.EndID = id;
            DataSet read = vou.CreateDataSet();
            Assert.Equal("現金增資", read.Tables["VOU100Master"].Rows.Cast<DataRow>().Single()["Notes"]);
            // The read-back set relates master and detail through a relation named MasterDetail;
            // its two lines must still have equal debit and credit totals.
            DataRow[] lines = read.Tables["VOU100Master"].Rows[0].GetChildRows("MasterDetail");
            Assert.Equal(2, lines.Length);
            Assert.Equal(lines.Sum(r => Convert.ToDecimal(r["DAmount"])), lines.Sum(r => Convert.ToDecimal(r["CAmount"])));
        }

        [Fact]
        public void BankDeposit_MovesTheBalance_ThroughAddUpdateAndVoid()
        {
            // The account starts with StartBalance and EndBalance at 1000, and only EndBalance is
            // followed.
            Scalar("INSERT INTO BankAccount(AccountID, AccountNo, ItemID, StartBalance, EndBalance) VALUES ('A01', '123-456', '1111', 1000, 1000)");
            Utility utility = new Utility();
            // accStart and accMon are stored before the slip is added.
            utility.CreateUpdateParValue("accStart", "2024");
            utility.CreateUpdateParValue("accMon", "01");
            Func<decimal> balance = () => Convert.ToDecimal(Scalar("SELECT EndBalance FROM BankAccount WHERE AccountID = 'A01'"));

            DataSet ds = new DataSet();
            DataTable slip = ds.Tables.Add("BankFund");
            foreach (string c in new[] { "Type", "FundID", "FundDate", "AccountID", "DepNo", "Amount", "ItemID", "VoucherID", "Notes", "SysUser", "SysDate", "TrunVou" })
                slip.Columns.Add(c);
            slip.Rows.Add("I", "", "2024/03/15", "A01", "001", 500, "3351", "", "存入", "admin", "2024/03/15", true);
            BNK100 bnk = new BNK100 { chkTrunVou = true };
            Assert.True(bnk.RunAddData(ds), bnk.GetMessage(true));
            // The assigned ID is I, then ROC date 1130315, then serial 0001. The balance goes from
            // 1000 + 500 to 1500.
            Assert.Equal("I11303150001", bnk.FundID);
            Assert.Equal(1500m, balance());
            // The deposit is posted as a voucher: the bank account's item debited.
            Assert.Equal("1111", Scalar("SELECT ItemID FROM AccVoucherDetailGAAP WHERE VoucherID = '" + bnk.VouID + "' AND DAmount = 500"));

            bnk.Type = "I";
            DataSet listed = bnk.CreateDataSet();
            DataRow row = listed.Tables["BankFund"].Rows.Cast<DataRow>().Single();
            row["Amount"] = 700;
            Assert.True(bnk.RunUpdateData(listed), bnk.GetMessage(true));
            // Raising the amount from 500 to 700 adds only the difference: 1500 + 200 = 1700.
            Assert.Equal(1700m, balance());

            row["VoidUserID"] = "admin";
            row["VoidDate"] = new DateTime(2024, 3, 16);
            // Voiding takes the 700 back out, 1700 − 700 = 1000, and a second void of the same
            // slip must return false.
            Assert.True(bnk.RunVoidData(listed), bnk.GetMessage(true));
            Assert.Equal(1000m, balance());
            Assert.False(bnk.RunVoidData(listed));
        }
    }
}
