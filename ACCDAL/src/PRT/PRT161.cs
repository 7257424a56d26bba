/*
 * Builds a printable balance sheet by copying this object's period and income settings into a
 * PRT160, running it, and taking the first table of its result. When control-account level is
 * asked for, that table's rows are merged by a lookup read from SQLite, and the rows are then
 * split into two tables by their First column. The setters below only store values, so they must
 * all be called before CreateDataSet.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace ACCDAL.PRT
{
    public partial class PRT161 : ACCDAL.ProcessDAL.DataObject
    {

        private bool mIncludePriorIncome;
        private bool mIncludePreIncome;
        private bool mboolperiodcompare;

        public string BegNo
        {
            set
            {
                mStrBegNo = value;
            }
        }
        public string EndNo
        {
            set
            {
                mStrEndNo = value;
            }
        }

        public string Year
        {
            set
            {
                mstrYear = value;
            }
        }

        public string Mon
        {
            set
            {
                mstrMon = value;
                // Pads a one-digit month to two digits, so "3" becomes "03"; longer values are
                // kept as given.
                if (mstrMon.Length == 1)
                {
                    mstrMon = "0" + mstrMon;
                }
            }
        }

        public string Year2
        {
            set
            {
                mstrYear2 = value;
            }
        }

        public string Mon2
        {
            set
            {
                mstrMon2 = value;
                // Same two-digit padding as Mon, applied to the second period's month.
                if (mstrMon2.Length == 1)
                {
                    mstrMon2 = "0" + mstrMon2;
                }
            }
        }

        public bool IncludePriorIncome
        {
            set
            {
                mIncludePriorIncome = value;
            }

        }
        public bool IncludePreIncome
        {
            get
            {
                return mIncludePreIncome;
            }
            set
            {
                mIncludePreIncome = value;
            }

        }
        public bool PeriodCompare
        {
            get
            {
                return mboolperiodcompare;
            }
            set
            {
                mboolperiodcompare = value;
            }

        }

        /// <summary>
        /// Balance sheet for printing: the rows of PRT160 for the standard std, split as
        /// PRT161_StartAcc splits them for the same template: assets (First '1') in table PRT161,
        /// liabilities and equity in table PRT162. CurAMT is the period amount (CurAMT1).
        /// sp is the account level of frmPRT160.cboSP: 0 明細帳戶 lists each item, 1 統制帳戶 sums
        /// the items into their fourth class (the control account).
        /// </summary>
        public DataSet CreateDataSet(int sp, string std)
        {
            // Kept on this object as well because the SQL below builds its table names from this
            // suffix.
            AccStandardForReport = std;
            PRT160 balance = new PRT160();
            balance.BegNo = mStrBegNo;
            balance.EndNo = mStrEndNo;
            balance.Year = mstrYear;
            balance.Mon = mstrMon;
            balance.Year2 = mstrYear2;
            balance.Mon2 = mstrMon2;
            balance.IncludePriorIncome = mIncludePriorIncome;
            balance.IncludePreIncome = mIncludePreIncome;
            balance.PeriodCompare = mboolperiodcompare;
            balance.AccStandardForReport = AccStandardForReport;
            DataTable rows = balance.CreateDataSet().Tables[0];
            // Added when absent so that the summing loop, which reads CurAMT2 on every row, can
            // still run.
            if (!rows.Columns.Contains("CurAMT2"))
                rows.Columns.Add("CurAMT2", typeof(decimal));

            if (sp == 1)
            {
                DataTable items = new DataTable();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT ItemID,AccItem" + AccStandardForReport + ".FourthClassID,FourthClassChineseName FROM AccItem" + AccStandardForReport
                    + " INNER JOIN AccFourthClass" + AccStandardForReport + " ON AccItem" + AccStandardForReport + ".FourthClassID = AccFourthClass" + AccStandardForReport + ".FourthClassID", ConnectionString))
                {
                    adapter.Fill(items);
                }
                // Keys the item-to-fourth-class lookup by ItemID; a duplicate ItemID in the query
                // result makes ToDictionary throw.
                var control = items.AsEnumerable().ToDictionary(r => r["ItemID"].ToString());
                DataTable summed = rows.Clone();
                foreach (DataRow row in rows.Rows)
                {
                    DataRow parent;
                    string id = row["Itemid"].ToString();
                    string name = row["ItemChineseName"].ToString();
                    // An item missing from the lookup keeps its own id and name, so it forms a
                    // group of its own.
                    if (control.TryGetValue(id, out parent))
                    {
                        id = parent["FourthClassID"].ToString();
                        name = parent["FourthClassChineseName"].ToString();
                    }
                    // Linear search over the rows already summed. The first row of a group is
                    // copied whole, with only its id and name replaced by the fourth class.
                    DataRow target = summed.AsEnumerable().FirstOrDefault(r => r["Itemid"].ToString() == id);
                    if (target == null)
                    {
                        target = summed.Rows.Add(row.ItemArray);
                        target["Itemid"] = id;
                        target["ItemChineseName"] = name;
                    }
                    else
                    {
                        // DBNull counts as zero on either side. For example, rows with CurAMT1 of
                        // DBNull and then 50 give 0 + 50 = 50; a lone DBNull row stays DBNull
                        // because it is never summed.
                        foreach (string amount in new[] { "CurAMT1", "CurAMT2" })
                            target[amount] = (target[amount] is DBNull ? 0m : Convert.ToDecimal(target[amount])) + (row[amount] is DBNull ? 0m : Convert.ToDecimal(row[amount]));
                    }
                }
                rows = summed;
            }

            // An expression column mirroring CurAMT1 with the same type. It is added after the
            // merge so that it reflects the summed amounts, and the clones below carry it too.
            rows.Columns.Add("CurAMT", rows.Columns["CurAMT1"].DataType, "CurAMT1");
            DataSet ds = new DataSet();
            DataTable assets = rows.Clone();
            assets.TableName = "PRT161";
            DataTable others = rows.Clone();
            others.TableName = "PRT162";
            // An empty filter selects every row, ordered by Itemid. Rows whose First is "1" go to
            // PRT161 and all others go to PRT162.
            foreach (DataRow row in rows.Select("", "Itemid"))
                (row["First"].ToString() == "1" ? assets : others).ImportRow(row);
            ds.Tables.Add(assets);
            ds.Tables.Add(others);
            return ds;
        }
    }
}
