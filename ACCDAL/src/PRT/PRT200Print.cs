/*
 * Builds the data for a cash flow report from an SQLite accounting database and returns it as a
 * DataSet. Callers set the date range, the department range and the selected cash item IDs through
 * the properties, then call CreateDataSet. That method reads those fields together with the report
 * standard, close-month settings from Utility and the VoucherBal source. It first derives
 * 'yyyy/mm' month keys for the opening balance, the closing balance and the close year. Then it
 * assembles one large UNION query with a branch per report group, binds every value as a
 * parameter, and fills one table whose amounts are summed per item and group.
 */
namespace ACCDAL.PRT
{
    using ACCBLL;
    using IFMessageBox = com.jalroNex.IFComponents.IFMessageBox;
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// The fields carry the report filters from the property setters to CreateDataSet. Nothing in
    /// the class resets them, so an instance reused for a second report keeps every earlier value
    /// unless each property is set again.
    /// </summary>
    public class PRT200Print : ProcessDAL.DataObject
    {
        /// <summary>
        /// The default starts on the first day of the Parser's minimum year. CreateDataSet reads
        /// characters 0–3 of this string as the year and characters 5–6 as a two-digit month, so it
        /// depends on the value set through BegDate having a zero-padded 'yyyy/MM/...' layout.
        /// </summary>
        private string mstrBegDate = (Parser.MinDateYear.ToString() + "/1/1");
        /// <summary>
        /// The default ends on the last day of the Parser's maximum year. As with the begin date,
        /// CreateDataSet slices the year from characters 0–3 and the month from characters 5–6, and
        /// it also parses the whole string with DateTime.Parse.
        /// </summary>
        private string mstrEndDate = (Parser.MaxDateYear.ToString() + "/12/31");
        private string mStrBegNo = "";
        private string mStrEndNo = "";
        /// <summary>
        /// This object supplies the 'accMon' parameter, the per-standard 'accCloseDate' parameter
        /// and GetOldMon. CreateDataSet uses all three to find the close month.
        /// </summary>
        private Utility objUtil = new Utility();
        private string[] strCheck;

        /// <summary>
        /// The parser writes the parsed date into the field; when parsing fails the old value stays.
        /// On failure a modal warning is shown and the setter returns normally without throwing.
        /// </summary>
        public string BegDate
        {
            set
            {
                if (!Parser.ParseStringToMinDateString(value, ref this.mstrBegDate))
                {
                    IFMessageBox.IFMessage.Show(@"於轉換起始日期失敗:" + Parser.LastErrorMessage, @"訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
                }
            }
            get
            {
                return this.mstrBegDate;
            }
        }

        public string BegNo
        {
            set
            {
                this.mStrBegNo = value;
            }
        }

        /// <summary>
        /// The getter and setter hand over the array reference itself. Edits a caller makes to the
        /// array's elements after setting it are therefore seen by the next CreateDataSet call.
        /// </summary>
        public string[] isCheck
        {
            get
            {
                return this.strCheck;
            }
            set
            {
                this.strCheck = value;
            }
        }

        /// <summary>
        /// Works the same as BegDate: a failure keeps the old value and only shows a warning.
        /// </summary>
        public string EndDate
        {
            set
            {
                if (!Parser.ParseStringToMaxDateString(value, ref this.mstrEndDate))
                {
                    IFMessageBox.IFMessage.Show(@"於轉換結束日期失敗:" + Parser.LastErrorMessage, @"訊息", IFMessageBox.IFMessageBoxButtons.OK, IFMessageBox.IFMessageBoxIcon.Warning);
                }
            }
            get
            {
                return this.mstrEndDate;
            }
        }

        public string EndNo
        {
            set
            {
                this.mStrEndNo = value;
            }
        }
        
        /// <summary>
        /// Returns a new DataSet with one table named 'sp_PRT200Dlg1'. Its columns are First,
        /// FirstClassChineseName, Second, SecondClassChineseName, ItemID, ItemChineseName, Itype,
        /// ITypeNameMaster, ITypeName, CurAMT, CategoryID, GroupID, GroupName and IsIncrease.
        /// Exceptions from the month arithmetic before the try block, and from parsing or SQLite
        /// inside it, all reach the caller.
        /// </summary>
        public System.Data.DataSet CreateDataSet()
        {
            DataSet set = new DataSet();
            // The connection is only created here, not opened. DbDataAdapter.Fill opens a closed
            // connection itself and closes it again afterwards.
            SQLiteConnection selectConnection = new SQLiteConnection(base.ConnectionString); //選擇連接Database
            StringBuilder sqlStr = new StringBuilder(); //建立SQL指令字串
            SQLiteDataAdapter myDataAdapter; //建立ADO.NET Adapter(用來傳遞SQL命令到連接的Database取得SELECT資料)
            // This list holds placeholder names such as '@p0', not the item IDs. The real IDs are
            // bound later under the same names.
            System.Collections.Generic.List<string> myItemIDList = new System.Collections.Generic.List<string>(); //建立Item所需要的List
            // If the report standard equals AccStandard, the close month is the 'accMon'
            // parameter. Otherwise it comes from GetOldMon for the report standard. Either way the
            // result is treated as a month number that may have one or two digits.
            string strAccMn = (AccStandardForReport == AccStandard) ? this.objUtil.GetParValue("accMon") : this.objUtil.GetOldMon(AccStandardForReport);
            // This is the month before the begin month, taken from characters 5–6 of the begin
            // date. A begin month of 03 gives 2, and a begin month of 01 gives 0.
            int searchMonth = Convert.ToInt32(mstrBegDate.Substring(5, 2)) - 1;
            // This builds the last month key counted in the opening cash balance: the begin year
            // plus the previous month, padded to two digits. A begin month of 03 gives 'YYYY/02',
            // and a begin month of 01 gives 'YYYY/00'. The padding keeps the key the same width as
            // the keys built from VouDate, so text comparison orders them correctly.
            string BegsearchDate = mstrBegDate.Substring(0, 4) + "/" + searchMonth.ToString().PadLeft(2, '0');
            // This is the last month key counted in the closing cash balance: the end date's year
            // and month as written, for example 'YYYY/12' for an end month of 12.
            string EndsearchDate = mstrEndDate.Substring(0, 4) + "/" + mstrEndDate.Substring(5, 2);
            //取得符合條件最新的年月份
            string CloseDateString = this.objUtil.GetParValue($"accCloseDate{AccStandardForReport}");
            // This holds the 'yyyy/mm' key of the most recent close month on or before the end
            // date. It is the lower limit, together with the close year's '/00' key, for the
            // balance rows summed into the opening and closing cash rows.
            string recentCloseDate = string.Empty;
            string searchDate = string.Empty;
            // A one-digit month is padded so the key keeps the 'yyyy/mm' width. Without it,
            // 'YYYY/6' would compare as text after 'YYYY/12', because '6' > '1'.
            if (strAccMn.Length == 1)
                strAccMn = "0" + strAccMn;
            // With no close date stored for this standard, the key becomes '0000/00'. That sorts
            // at or before any digit-only 'yyyy/mm' key, so '>= @recentCloseDate' accepts every
            // month. It also makes searchDate '0000/00' and NextYear '1/00' (0 + 1 = 1).
            if (CloseDateString == "")
            {
                recentCloseDate = "0000/00";
            }
            else
            {
                // The end month is compared with the close month to pick the close year. With a
                // close month of '06', an end month of 03 is before it, so the previous year is
                // used. An end month of 08 is not, so the end year is used.
                if (Convert.ToInt32(mstrEndDate.Substring(5, 2)) < Convert.ToInt32(strAccMn))
                {
                    // Example: with an end year of YYYY and a close month of '06', an end month of
                    // 03 gives '(YYYY-1)/06'.
                    recentCloseDate = (Convert.ToInt32(mstrEndDate.Substring(0, 4)) - 1).ToString() + @"/" + strAccMn;  //當月日期為關帳日前的時候往前一年帶入關帳日
                }
                else
                {
                    // Example: with a close month of '06' and an end month of 06 or later, this
                    // gives 'YYYY/06', because the comparison is a strict less-than.
                    recentCloseDate = mstrEndDate.Substring(0, 4) + @"/" + strAccMn;  //當月日期為關帳日後的時候不動
                }
            }
            // This is the close year followed by '/00' and is bound as @NowYear. Branches that
            // filter on month keys match balance rows whose VouDate prefix reads exactly this,
            // alongside their other date conditions.
            searchDate = recentCloseDate.Substring(0, 4) + "/00";
            // The close year is parsed as a number, so '0000' becomes 0 and 'YYYY' becomes YYYY.
            // Adding one gives the next year.
            int ne = Convert.ToInt32(recentCloseDate.Substring(0, 4)) + 1;
            // The result is bound as @NextYear. It is not zero-padded, so a close year of '0000'
            // yields '1/00' rather than '0001/00'.
            string NextYear = ne.ToString() + "/00";

            // The counter numbers the placeholders from zero. Three selected items produce '@p0',
            // '@p1' and '@p2', later joined into 'in(@p0,@p1,@p2)'.
            int i = 0;
            // This first pass only names the placeholders; the item values are not used here. The
            // binding loop below walks the same array in the same order, so each @pN receives the
            // item at index N.
            foreach (string myItemID in this.isCheck)  //在WHERE條件式裡面，找尋符合輸入條件範圍的資料
            {
                string element = "@p" + i++;
                myItemIDList.Add(element);
            }
            // Every value is bound below, but the table names are built by appending
            // AccStandardForReport and the FROM text by appending VoucherBal. Both are spliced
            // into the SQL text.
            try
            {
                //英文欄位為SQL指令需要帶入的Parameter(此時未帶入SQL，只是點位置先，進一步帶入會在Fill時)
                sqlStr.Remove(0, sqlStr.Length);
                // The outer query sums CurAMT over the derived table A. It groups by every
                // selected column except CurAMT and IsIncrease, so several inner rows for the same
                // item and group, from one branch or from different branches, become one row. The
                // output IsIncrease is the literal 2, whatever the inner rows carried.
                sqlStr.Append(@" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,ItemID,ItemChineseName,Itype,ITypeNameMaster,ITypeName,SUM(CurAMT) AS CurAMT,CategoryID,GroupID,GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM(");
                // This first branch (group A1) totals each matching item's voucher detail lines.
                // Itype and ITypeName are empty strings, so these rows sort before the typed rows
                // within category A.
                sqlStr.Append(@" SELECT SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,1) as First,FirstClassChineseName,");
                sqlStr.Append(@" SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2) as Second,SecondClassChineseName,");
                sqlStr.Append(@"  AccVoucherDetail" + AccStandardForReport + @".ItemID,ItemChineseName,'' AS Itype,'營業活動之現金流量' AS ITypeNameMaster,'' AS ITypeName,");
                // The amount is credit minus debit. An item credited 500 and debited 200 in the
                // range gives 300.
                sqlStr.Append(@" SUM(CAmount-DAmount)as CurAMT,");
                sqlStr.Append(@" 'A' CategoryID,'A1' AS GroupID,'稅前淨利（淨損）' AS GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM AccVoucherDetail" + AccStandardForReport + @"");
                sqlStr.Append(@" INNER JOIN AccVoucher" + AccStandardForReport + @" ON AccVoucher" + AccStandardForReport + @".VoucherID = AccVoucherDetail" + AccStandardForReport + @".VoucherID");
                // The first-class join takes the first character of the item ID only when that ID
                // exists in the per-standard item table. Otherwise the subquery yields NULL and no
                // class name is found, without losing the detail row.
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = AccVoucherDetail" + AccStandardForReport + @".ItemID),1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                // The second-class join works the same way but uses the first two characters of
                // the item ID.
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = AccVoucherDetail" + AccStandardForReport + @".ItemID),1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON AccVoucherDetail" + AccStandardForReport + @".ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + @".DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                // Only 'GAAP', 'EAS' and 'IFRS' append the WHERE clause here. The lines after the
                // switch start with AND, so the statement is well formed only for these three
                // standard values.
                switch (AccStandardForReport)
                {
                    case "GAAP":
                        // For GAAP this keeps items whose first character is between '4' and '6'
                        // as text, plus two-character prefixes 71–75 and 78. The closing
                        // parenthesis on the last OR line ends the whole group, so the AND
                        // conditions that follow apply to all of it.
                        sqlStr.Append(@" WHERE (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,1) between '4' and '6'");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2)='71')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2)='72')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2)='73')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2)='74')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2)='75')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2)='78'))");
                        break;
                    case "EAS":
                        // For EAS this keeps first characters '4' to '6' plus the three-character
                        // prefixes 711–715 and 717–724. Prefix 716 is not in the list.
                        sqlStr.Append(@" WHERE (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,1) between '4' and '6'");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='711')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='712')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='713')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='714')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='715')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='717')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='718')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='719')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='720')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='721')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='722')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='723')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,3)='724'))");
                        break;
                    case "IFRS":
                        // For IFRS this keeps items starting with '4' plus the two-character
                        // prefixes 51, 52 and 59.
                        sqlStr.Append(@" WHERE (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,1) = '4'");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2)='51')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2)='52')");
                        sqlStr.Append(@" OR (SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2)='59'))");
                        break;
                }
                // Both department conditions are inclusive. Either one is switched off by an empty
                // bound because of its '= ''' alternative.
                sqlStr.Append(@" AND ( AccVoucherDetail" + AccStandardForReport + @".DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( AccVoucherDetail" + AccStandardForReport + @".DepNo <= @EndDepNo OR @EndDepNo = '')");
                // The voucher date is compared with @BegDate and @EndDate. Those are bound below
                // as DateTime values parsed from the stored strings.
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate <= @EndDate OR @EndDate = '')");
                // Only vouchers whose IsVoid is '0' are counted. This condition appears only in
                // this A1 branch.
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".IsVoid ='0')");
                // CusDC and IsIncrease are in this GROUP BY but not selected. One item can
                // therefore give several rows here, and the outer GROUP BY adds them back
                // together.
                sqlStr.Append(@" Group  by AccVoucherDetail" + AccStandardForReport + @".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + @".CusDC,AccCashItemAdjust.IsIncrease");
                // UNION, not UNION ALL, removes rows that are identical in every column before the
                // outer SUM. Two branches producing the same item, labels and amount contribute
                // that amount only once.
                sqlStr.Append(@" UNION");
                // This branch (group A2, IType '11') negates balances for the revenue-side
                // prefixes of each standard. The next branch adds the expense-side prefixes with
                // their sign unchanged.
                sqlStr.Append(@" SELECT SUBSTRING( AccCashItem.ItemID,1,1) as First,FirstClassChineseName,");
                // The amount is the negated sum of Balance, so a balance total of 800 becomes
                // -800.
                sqlStr.Append(@" SUBSTRING( AccCashItem.ItemID,1,2) as Second,SecondClassChineseName, AccCashItem.ItemID,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,-SUM(Balance) as CurAMT,");
                sqlStr.Append(@" 'A' CategoryID,'A2' AS GroupID,'收益費損調整項目' AS GroupName,2 as IsIncrease");
                // The VoucherBal text is inserted as written. The joins and WHERE refer to
                // VoucherBal.VouID, ItemID and DepNo, and SUM reads Balance, so that source must
                // expose those names.
                sqlStr.Append(@" FROM " + VoucherBal);
                // The inner join drops balance rows whose VouID has no voucher in this standard's
                // voucher table.
                sqlStr.Append(@" INNER JOIN AccVoucher" + AccStandardForReport + @" ON AccVoucher" + AccStandardForReport + @".VoucherID = VoucherBal.VouID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON VoucherBal.ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                // AccCashItem is left-joined, but this WHERE tests its columns. Balance rows with
                // no cash item entry are therefore dropped, and the same holds in every branch
                // below that filters on AccCashItem.
                sqlStr.Append(@" WHERE (SUBSTRING( AccCashItem.ItemID,1,1) between '4' and '7')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate <= @EndDate OR @EndDate = '')");
                // The cash item type decides which cash flow group an item feeds. Type '11' here,
                // '12' to '15' and '2', '3', '4' select the groups that follow.
                sqlStr.Append(@" AND (AccCashItem.IType='11')");
                // These are the revenue-side prefixes per standard. For each of the three
                // standards they do not overlap the prefixes of the positive A2 branch, so an item
                // falls into only one half.
                switch (AccStandardForReport)
                {
                    case "GAAP":
                        sqlStr.Append(@" AND ((SUBSTRING(AccCashItem.ItemID,1,1)='4')");
                        sqlStr.Append(@" OR (SUBSTRING(AccCashItem.ItemID,1,2)='71')");
                        sqlStr.Append(@" OR (SUBSTRING(AccCashItem.ItemID,1,2)='72')");
                        sqlStr.Append(@" OR (SUBSTRING(AccCashItem.ItemID,1,2)='73')");
                        sqlStr.Append(@" OR (SUBSTRING(AccCashItem.ItemID,1,2)='74'))");
                        break;
                    case "EAS":
                        sqlStr.Append(@" AND ((SUBSTRING(AccCashItem.ItemID,1,1)='4')");
                        sqlStr.Append(@" OR (SUBSTRING(AccCashItem.ItemID,1,3)='711')");
                        sqlStr.Append(@" OR (SUBSTRING(AccCashItem.ItemID,1,3)='712')");
                        sqlStr.Append(@" OR (SUBSTRING(AccCashItem.ItemID,1,3)='713')");
                        sqlStr.Append(@" OR (SUBSTRING(AccCashItem.ItemID,1,3)='714')");
                        sqlStr.Append(@" OR (SUBSTRING(AccCashItem.ItemID,1,3)='722'))");
                        break;
                    case "IFRS":
                        sqlStr.Append(@" AND (SUBSTRING(AccCashItem.ItemID,1,1)='4')");
                        break;
                }
                // The IN list is built from the placeholder names, not the values. Its length
                // matches the number of selected items.
                sqlStr.Append(@" AND (AccCashItem.ItemID in (" + string.Join(",", myItemIDList.ToArray()) + "))");
                // @Standard is bound to AccStandardForReport, so only cash item rows for the
                // report's standard take part.
                sqlStr.Append(@" AND (AccCashItem.Standard=@Standard)");
                sqlStr.Append(@" Group  by AccCashItem.ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" UNION");
                // This is the expense side of group A2. It uses the same labels as the negative
                // half, so in the outer sum both halves fall under GroupID 'A2'.
                sqlStr.Append(@" SELECT SUBSTRING( AccCashItem.ItemID,1,1) as First,FirstClassChineseName,");
                // The sum of Balance is kept positive here, unlike the negated revenue-side half.
                sqlStr.Append(@" SUBSTRING( AccCashItem.ItemID,1,2) as Second,SecondClassChineseName, AccCashItem.ItemID,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,SUM(Balance) as CurAMT,");
                sqlStr.Append(@" 'A' CategoryID,'A2' AS GroupID,'收益費損調整項目' AS GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM" + VoucherBal);
                sqlStr.Append(@" INNER JOIN AccVoucher" + AccStandardForReport + @" ON AccVoucher" + AccStandardForReport + @".VoucherID = VoucherBal.VouID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON VoucherBal.ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                // The first-character test is on VoucherBal.ItemID here rather than
                // AccCashItem.ItemID. Through the joins, both hold the same ID for rows that pass
                // the cash item filters.
                sqlStr.Append(@" WHERE (SUBSTRING( VoucherBal.ItemID,1,1) between '4' and '7')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate <= @EndDate OR @EndDate = '')");
                sqlStr.Append(@" AND (AccCashItem.IType='11')");
                switch (AccStandardForReport)
                {
                    case "GAAP":
                        // For GAAP the expense side is items starting with '6' plus the prefixes
                        // 75 and 78.
                        sqlStr.Append(@" AND ((SUBSTRING(VoucherBal.ItemID,1,1)='6')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,2)='75')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,2)='78'))");
                        break;
                    case "EAS":
                        // For EAS the expense side is items starting with '6' plus the prefixes
                        // 715 and 717–721, 723 and 724. Prefix 722 stays on the negative side.
                        sqlStr.Append(@" AND ((SUBSTRING(VoucherBal.ItemID,1,1)='6')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,3)='715')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,3)='717')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,3)='718')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,3)='719')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,3)='720')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,3)='721')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,3)='723')");
                        sqlStr.Append(@" OR (SUBSTRING(VoucherBal.ItemID,1,3)='724'))");
                        break;
                    case "IFRS":
                        // For IFRS the expense side is the two-character prefix 52 or the exact
                        // item ID '590101'.
                        sqlStr.Append(@" AND (SUBSTRING(VoucherBal.ItemID,1,2)='52'");
                        sqlStr.Append(@" OR VoucherBal.ItemID='590101')");
                        break;
                }
                sqlStr.Append(@" AND (AccCashItem.ItemID in(" + string.Join(",", myItemIDList.ToArray()) + "))");
                sqlStr.Append(@" AND (AccCashItem.Standard=@Standard)");
                sqlStr.Append(@" Group  by AccCashItem.ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" UNION");
                // This branch (group A3, IType '12') covers items whose cash item ID starts with
                // '1' or '2'. It has no voucher join, so dates come from VoucherBal's VouDate.
                sqlStr.Append(@" SELECT substring(AccCashItem.ItemID,1,1) as First,FirstClassChineseName,");
                sqlStr.Append(@" substring(AccCashItem.ItemID,1,2) as Second,SecondClassChineseName,");
                // Items starting with '1' are negated and all others keep their sign. A '1' item
                // with a balance total of 300 gives -300, and a '2' item with 300 gives 300.
                sqlStr.Append(@" AccCashItem.Itemid,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,IIF(SUBSTRING(AccCashItem.ItemID,1,1)='1',-SUM(Balance),SUM(Balance)) as CurAMT");
                sqlStr.Append(@" ,'A' CategoryID,'A3' AS GroupID,'與營業活動相關之流動資產／負債變動數' AS GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM " + VoucherBal);
                // Class names are matched directly on the item ID's prefixes, without the AccItem
                // subquery the other branches use.
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON substring(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON substring(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON VoucherBal.ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                sqlStr.Append(@" WHERE (SUBSTRING(AccCashItem.ItemID,1,1) between '1' and '2' )");
                sqlStr.Append(@" AND ( VoucherBal.DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '')");
                // REPLACE turns the first seven characters of VouDate into a 'yyyy/mm' key. A row
                // passes if its key equals @NowYear (and not @NextYear), or if VouDate lies within
                // the begin and end dates.
                sqlStr.Append(@" AND ((REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear");
                sqlStr.Append(@" AND REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear)");
                sqlStr.Append(@" OR ((VouDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (VouDate <= @EndDate OR @EndDate = '')))");
                sqlStr.Append(@" AND (AccCashItem.IType='12')");
                // This excludes the cash accounts themselves ('111' for GAAP and EAS, '1101' for
                // IFRS). Those are the prefixes the opening and closing cash branches sum.
                switch (AccStandardForReport)
                {
                    case "GAAP":
                    case "EAS":
                        sqlStr.Append(@" AND (substring(VoucherBal.ItemID,1,3)<>'111')");
                        break;
                    case "IFRS":
                        sqlStr.Append(@" AND (substring(VoucherBal.ItemID,1,4)<>'1101')");
                        break;
                }
                sqlStr.Append(@" AND (AccCashItem.ItemID in(" + string.Join(",", myItemIDList.ToArray()) + "))");
                sqlStr.Append(@" AND (AccCashItem.Standard=@Standard)");
                sqlStr.Append(@" Group  by AccCashItem.itemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" UNION");
                // Group A4 (IType '13') keeps the sign of Balance. A5 and A6 below negate it. None
                // of the three filters on item prefixes, only on type, the selected items and the
                // standard.
                sqlStr.Append(@" SELECT SUBSTRING( AccCashItem.ItemID,1,1) as First,FirstClassChineseName,");
                sqlStr.Append(@" SUBSTRING( AccCashItem.ItemID,1,2) as Second,SecondClassChineseName, AccCashItem.ItemID,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,SUM(Balance) as CurAMT,");
                sqlStr.Append(@"  'A' CategoryID,'A4' AS GroupID,'收取之利息' AS GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM " + VoucherBal);
                sqlStr.Append(@" INNER JOIN AccVoucher" + AccStandardForReport + @" ON AccVoucher" + AccStandardForReport + @".VoucherID = VoucherBal.VouID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON VoucherBal.ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                sqlStr.Append(@" WHERE ( VoucherBal.DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate <= @EndDate OR @EndDate = '')");
                sqlStr.Append(@" AND (AccCashItem.IType='13')");
                sqlStr.Append(@" AND (AccCashItem.ItemID in(" + string.Join(",", myItemIDList.ToArray()) + "))");
                sqlStr.Append(@" AND (AccCashItem.Standard=@Standard)");
                sqlStr.Append(@" Group  by AccCashItem.ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" UNION");
                sqlStr.Append(@" SELECT SUBSTRING( AccCashItem.ItemID,1,1) as First,FirstClassChineseName,");
                // Group A5 (IType '14') negates the balance sum, so a total of 120 is reported as
                // -120.
                sqlStr.Append(@" SUBSTRING( AccCashItem.ItemID,1,2) as Second,SecondClassChineseName, AccCashItem.ItemID,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,-SUM(Balance) as CurAMT,");
                sqlStr.Append(@" 'A' CategoryID,'A5' AS GroupID,'支付之利息' AS GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM " + VoucherBal);
                sqlStr.Append(@" INNER JOIN AccVoucher" + AccStandardForReport + @" ON AccVoucher" + AccStandardForReport + @".VoucherID = VoucherBal.VouID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON VoucherBal.ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                sqlStr.Append(@" WHERE ( VoucherBal.DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate <= @EndDate OR @EndDate = '')");
                sqlStr.Append(@" AND (AccCashItem.IType='14')");
                sqlStr.Append(@" AND (AccCashItem.ItemID in(" + string.Join(",", myItemIDList.ToArray()) + "))");
                sqlStr.Append(@" AND (AccCashItem.Standard=@Standard)");
                sqlStr.Append(@" Group  by AccCashItem.ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" UNION");
                sqlStr.Append(@" SELECT SUBSTRING( AccCashItem.ItemID,1,1) as First,FirstClassChineseName,");
                // Group A6 (IType '15') is built like A5, also negated, and differs only in its
                // type and labels.
                sqlStr.Append(@" SUBSTRING( AccCashItem.ItemID,1,2) as Second,SecondClassChineseName, AccCashItem.ItemID,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,-SUM(Balance) as CurAMT,");
                sqlStr.Append(@" 'A' CategoryID,'A6' AS GroupID,'支付之所得稅' AS GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM " + VoucherBal);
                sqlStr.Append(@" INNER JOIN AccVoucher" + AccStandardForReport + @" ON AccVoucher" + AccStandardForReport + @".VoucherID = VoucherBal.VouID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = VoucherBal.ItemID),1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON VoucherBal.ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON VoucherBal.DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                sqlStr.Append(@" WHERE ( VoucherBal.DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate <= @EndDate OR @EndDate = '')");
                sqlStr.Append(@" AND (AccCashItem.IType='15')");
                sqlStr.Append(@" AND (AccCashItem.ItemID in(" + string.Join(",", myItemIDList.ToArray()) + "))");
                sqlStr.Append(@" AND (AccCashItem.Standard=@Standard)");
                sqlStr.Append(@" Group  by AccCashItem.ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" UNION");
                // This branch (group B, IType '2') works from voucher detail lines rather than
                // balances. It has no IsVoid condition.
                sqlStr.Append(@" SELECT SUBSTRING( AccVoucherDetail"+AccStandardForReport+@".ItemID,1,1) as First,FirstClassChineseName,");
                sqlStr.Append(@" SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2) as Second,SecondClassChineseName,");
                // For items starting with '1' the amount is -(debit - credit); for others it is
                // -(credit - debit). An asset debited 100 gives -100, and a liability credited 100
                // gives -100.
                sqlStr.Append(@" AccVoucherDetail" + AccStandardForReport + @".ItemID,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,IIF(SUBSTRING(AccVoucherDetail"+AccStandardForReport+ @".ItemID,1,1)='1',-SUM(DAmount-CAmount),-SUM(CAmount-DAmount)) as CurAMT");
                sqlStr.Append(@" ,'A' CategoryID,'B' AS GroupID,'投資活動之現金流量' AS GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM AccVoucherDetail"+AccStandardForReport+@"");
                sqlStr.Append(@" INNER JOIN AccVoucher" + AccStandardForReport + @" ON AccVoucher" + AccStandardForReport + @".VoucherID = AccVoucherDetail" + AccStandardForReport + @".VoucherID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = AccVoucherDetail" + AccStandardForReport + @".ItemID),1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = AccVoucherDetail" + AccStandardForReport + @".ItemID),1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON AccVoucherDetail" + AccStandardForReport + @".ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + @".DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                sqlStr.Append(@" WHERE ( AccVoucherDetail" + AccStandardForReport + @".DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( AccVoucherDetail" + AccStandardForReport + @".DepNo <= @EndDepNo OR @EndDepNo = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate <= @EndDate OR @EndDate = '')");
                sqlStr.Append(@" AND (AccCashItem.IType='2')");
                // The selected-item filter is applied to the detail line's ItemID here. In the
                // balance branches it is applied to AccCashItem.ItemID.
                sqlStr.Append(@" AND AccVoucherDetail" + AccStandardForReport +@".ItemID in(" + string.Join(",", myItemIDList.ToArray())+")");
                sqlStr.Append(@" AND (AccCashItem.Standard=@Standard)");
                // CusDC is grouped so that the IIF in each group sees one value. In the financing
                // branch below, CusDC also chooses the sign.
                sqlStr.Append(@" Group  by AccVoucherDetail" + AccStandardForReport + @".ItemID,FirstClassChineseName,SecondClassChineseName,AccItem" + AccStandardForReport + @".CusDC,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" UNION");
                // This is group C (IType '3'), financing cash flow from voucher detail lines.
                sqlStr.Append(@" SELECT SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,1) as First,FirstClassChineseName,");
                sqlStr.Append(@" SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2) as Second,SecondClassChineseName,");
                // With CusDC equal to 0, or an item starting with '1', the amount is debit minus
                // credit; otherwise it is credit minus debit. A '2' item with nonzero CusDC,
                // credited 500, gives 500; with CusDC 0 it gives -500.
                sqlStr.Append(@" AccVoucherDetail" + AccStandardForReport + @".ItemID,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,IIF(CusDC = 0 OR SUBSTRING(AccVoucherDetail" + AccStandardForReport + @".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount)) as CurAMT");
                sqlStr.Append(@" ,'A' CategoryID,'C' AS GroupID,'籌資活動之現金流量' AS GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM AccVoucherDetail" + AccStandardForReport + @"");
                sqlStr.Append(@" INNER JOIN AccVoucher" + AccStandardForReport + @" ON AccVoucher" + AccStandardForReport + @".VoucherID = AccVoucherDetail" + AccStandardForReport + @".VoucherID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = AccVoucherDetail" + AccStandardForReport + @".ItemID),1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = AccVoucherDetail" + AccStandardForReport + @".ItemID),1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON AccVoucherDetail" + AccStandardForReport + @".ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + @".DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                sqlStr.Append(@" WHERE ( AccVoucherDetail" + AccStandardForReport + @".DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( AccVoucherDetail" + AccStandardForReport + @".DepNo <= @EndDepNo OR @EndDepNo = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate <= @EndDate OR @EndDate = '')");
                sqlStr.Append(@" AND (AccCashItem.IType='3')");
                sqlStr.Append(@" AND AccVoucherDetail" + AccStandardForReport + @".ItemID in(" + string.Join(",", myItemIDList.ToArray()) + ")");
                sqlStr.Append(@" AND (AccCashItem.Standard=@Standard)");
                sqlStr.Append(@" Group  by AccVoucherDetail" + AccStandardForReport + @".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + @".CusDC,AccCashParameter.IType,AccCashParameter.ITypeName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" UNION");
                // This is the opening cash row. Every matching cash balance is summed into one row
                // with fixed labels, ItemID '111' and IType '41'. It has no GROUP BY, so it still
                // yields one row with a NULL amount when no balance rows match.
                sqlStr.Append(@" SELECT '1' as First,'資產' AS FirstClassChineseName,");
                sqlStr.Append(@" '11' as Second,'流動資產(一)' AS SecondClassChineseName,");
                sqlStr.Append(@" '111' AS Itemid,'期初現金及約當現金餘額' AS ItemChineseName,'41' AS IType,'期初現金及約當現金餘額' AS ITypeNameMaster,'期初現金及約當現金餘額' AS ITypeName,SUM(Balance) as CurAMT");
                sqlStr.Append(@" ,'D' CategoryID,'D' AS GroupID,'期初現金及約當現金餘額' AS GroupName,1 as IsIncrease");
                sqlStr.Append(@" FROM " + VoucherBal);
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON substring(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON substring(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON VoucherBal.ItemID = AccItem" + AccStandardForReport + @".ItemID");
                // There is no voucher join, type filter or selected-item filter here. Only the
                // department bounds, the month keys and the cash prefix limit the rows.
                sqlStr.Append(@" WHERE (VoucherBal.DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '')");
                // Worked example with close month '01', end month 12 and begin month 03:
                // recentCloseDate is 'YYYY/01', NowYear 'YYYY/00' and BegsearchDate 'YYYY/02'.
                // Rows with key 'YYYY/00', 'YYYY/01' or 'YYYY/02' are summed. With begin month 01,
                // BegsearchDate is 'YYYY/00', so only the 'YYYY/00' rows count.
                sqlStr.Append(@" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear)");
                sqlStr.Append(@" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear");
                sqlStr.Append(@" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                sqlStr.Append(@" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @BegsearchDate)");
                // The cash account prefix follows the standard: '111' for GAAP and EAS, '1101' for
                // IFRS. These are the same prefixes that group A3 excludes.
                switch (AccStandardForReport)
                {
                    case "GAAP":
                    case "EAS":
                        sqlStr.Append(@" AND (SUBSTRING(VoucherBal.ItemID,1,3)='111')");
                        break;
                    case "IFRS":
                        sqlStr.Append(@" AND (SUBSTRING(VoucherBal.ItemID,1,4)='1101')");
                        break;
                }
                sqlStr.Append(@" UNION");
                // The closing cash row is built like the opening row, with IType '42'. It differs
                // only in the upper month key.
                sqlStr.Append(@" SELECT '1' as First,'資產' AS FirstClassChineseName,");
                sqlStr.Append(@" '11' as Second,'流動資產(一)' AS SecondClassChineseName,");
                sqlStr.Append(@" '111' AS Itemid,'期末現金及約當現金餘額' AS ItemChineseName,'42' AS IType,'期末現金及約當現金餘額' AS ITypeNameMaster,'期末現金及約當現金餘額' AS ITypeName,SUM(Balance) as CurAMT");
                sqlStr.Append(@" ,'D' CategoryID,'D' AS GroupID,'期末現金及約當現金餘額' AS GroupName,1 as IsIncrease");
                sqlStr.Append(@" FROM " + VoucherBal);
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON substring(VoucherBal.ItemID,1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON substring(VoucherBal.ItemID,1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON VoucherBal.ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" WHERE (VoucherBal.DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( VoucherBal.DepNo <= @EndDepNo OR @EndDepNo = '')");
                sqlStr.Append(@" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <> @NextYear)");
                sqlStr.Append(@" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') = @NowYear ");
                sqlStr.Append(@" OR REPLACE(SUBSTRING(VouDate,1,7), '-', '/') >=@recentCloseDate)");
                // The upper key is the end date's own month. With the example above and end month
                // 12, keys 'YYYY/00' and 'YYYY/01' through 'YYYY/12' are summed.
                sqlStr.Append(@" AND (REPLACE(SUBSTRING(VouDate,1,7), '-', '/') <= @EndsearchDate)");
                switch (AccStandardForReport)
                {
                    case "GAAP":
                    case "EAS":
                        sqlStr.Append(@" AND (SUBSTRING(VoucherBal.ItemID,1,3)='111')");
                        break;
                    case "IFRS":
                        sqlStr.Append(@" AND (SUBSTRING(VoucherBal.ItemID,1,4)='1101')");
                        break;
                }
                sqlStr.Append(@" UNION");
                // This is group E (IType '4'), drawn from voucher detail lines. It uses category
                // 'E', so these rows sort after the cash balance rows.
                sqlStr.Append(@" SELECT SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,1) as First,FirstClassChineseName,");
                sqlStr.Append(@" SUBSTRING( AccVoucherDetail" + AccStandardForReport + @".ItemID,1,2) as Second,SecondClassChineseName,");
                // Items starting with '1' give debit minus credit and others give credit minus
                // debit. An asset debited 100 gives 100, and a liability credited 100 gives 100.
                sqlStr.Append(@" AccVoucherDetail" + AccStandardForReport + @".ItemID,ItemChineseName,AccCashParameter.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + @".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount)) as CurAMT");
                sqlStr.Append(@" ,'E' CategoryID,'E' AS GroupID,'現金流量資訊之補充揭露' AS GroupName,2 as IsIncrease");
                sqlStr.Append(@" FROM AccVoucherDetail" + AccStandardForReport + @"");
                sqlStr.Append(@" INNER JOIN AccVoucher" + AccStandardForReport + @" ON AccVoucher" + AccStandardForReport + @".VoucherID = AccVoucherDetail" + AccStandardForReport + @".VoucherID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = AccVoucherDetail" + AccStandardForReport + @".ItemID),1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + @" WHERE AccItem" + AccStandardForReport + @".ItemID = AccVoucherDetail" + AccStandardForReport + @".ItemID),1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON AccVoucherDetail" + AccStandardForReport + @".ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + @".DepNo = Department.DepNo");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccItem" + AccStandardForReport + @".ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItemAdjust ON AccCashItemAdjust.ItemID = AccCashItem.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                sqlStr.Append(@" WHERE ( AccVoucherDetail" + AccStandardForReport + @".DepNo >= @BegDepNo OR @BegDepNo  = '')");
                sqlStr.Append(@" AND ( AccVoucherDetail" + AccStandardForReport + @".DepNo <= @EndDepNo OR @EndDepNo = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate >= @BegDate OR @BegDate = '')");
                sqlStr.Append(@" AND (AccVoucher" + AccStandardForReport + @".VoucherDate <= @EndDate OR @EndDate = '')");
                sqlStr.Append(@" AND (AccCashItem.IType='4')");
                sqlStr.Append(@" AND AccVoucherDetail" + AccStandardForReport + ".ItemID in(" + string.Join(",", myItemIDList.ToArray()) + ")");
                sqlStr.Append(@" AND (AccCashItem.Standard=@Standard)");
                sqlStr.Append(@" Group  by AccVoucherDetail" + AccStandardForReport + @".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + @".CusDC,AccCashParameter.IType,AccCashParameter.ITypeName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" UNION");
                // Adjustment rows are wrapped in a derived table named nP2 so they can take part
                // in the UNION. They come from AccCashItemAdjust's TotalCash rather than from
                // vouchers or balances.
                sqlStr.Append(@" select * from(");
                sqlStr.Append(@" SELECT substring(AccCashItemAdjust.ItemID,1,1) as First,FirstClassChineseName,");
                sqlStr.Append(@" substring(AccCashItemAdjust.ItemID,1,2) as Second,SecondClassChineseName,");
                // IsIncrease = 1 keeps the TotalCash sum and any other value negates it. A total
                // of 200 with IsIncrease 0 gives -200.
                sqlStr.Append(@" AccCashItemAdjust.Itemid,ItemChineseName,AccCashItem.IType,AccCashParameter.ITypeNameMaster,AccCashParameter.ITypeName,IIF(AccCashItemAdjust.IsIncrease=1,SUM(TotalCash),-SUM(TotalCash)) as CurAMT");
                // CategoryID, GroupID and GroupName are read from the joined tables, not written
                // as literals. These rows therefore land in whatever category and group the stored
                // data names.
                sqlStr.Append(@", CategoryID,GroupID,GroupName,AccCashItemAdjust.IsIncrease");
                sqlStr.Append(@" from AccCashItemAdjust");
                // The class and item names for adjustments come from the AccStandardForReport
                // tables, matching the @Standard filter, which holds AccStandardForReport.
                sqlStr.Append(@" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + @" ON substring(AccCashItemAdjust.ItemID,1,1) = AccFirstClass" + AccStandardForReport + @".FirstClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + @" ON substring(AccCashItemAdjust.ItemID,1,2) = AccSecondClass" + AccStandardForReport + @".SecondClassID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccItem" + AccStandardForReport + @" ON AccCashItemAdjust.ItemID = AccItem" + AccStandardForReport + @".ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashItem ON AccCashItem.ItemID = AccCashItemAdjust.ItemID");
                sqlStr.Append(@" LEFT  OUTER JOIN AccCashParameter ON AccCashParameter.IType = AccCashItem.IType");
                // Only the standard limits the adjustment rows, with no date, department or
                // selected-item condition. Rows whose item has no cash item entry fail this test
                // and drop out.
                sqlStr.Append(@" Where AccCashItem.Standard=@Standard");
                sqlStr.Append(@" Group  by  AccCashItemAdjust.ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccCashItem.IType,AccCashParameter.ITypeName,CategoryID,GroupID,GroupName,AccCashParameter.ITypeNameMaster,AccCashItemAdjust.IsIncrease");
                // The alias closes the adjustment subquery; the next line closes the UNION list as
                // derived table A.
                sqlStr.Append(@" ) as nP2");
                sqlStr.Append(@" )A");
                // IsIncrease is not in this grouping, so an item's increase and decrease
                // adjustments are netted together in CurAMT.
                sqlStr.Append(@" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,ItemID,ItemChineseName,Itype,ITypeNameMaster,ITypeName,CategoryID,GroupID,GroupName");
                // CategoryID and IType are compared as text. Within category A the empty A1 type
                // comes first, then '11' to '15', then '2' and '3'. Category D lists '41' before
                // '42'.
                sqlStr.Append(@" order by CategoryID,IType,ItemID");

                // The adapter sends the finished SQL text over the unopened connection. Fill opens
                // that connection when it runs.
                myDataAdapter = new SQLiteDataAdapter(sqlStr.ToString(), selectConnection);
                // Department bounds are bound as the stored strings. The empty-string defaults
                // switch off both department filters.
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDepNo", this.mStrBegNo);
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDepNo", this.mStrEndNo);
                // DateTime.Parse uses the current culture and throws FormatException for text it
                // cannot read. Inside the try block, that exception is thrown again to the caller.
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@BegDate", DateTime.Parse(this.mstrBegDate));
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(this.mstrEndDate));
                // This is bound as 'yyyy/mm' text, so the '>=' test against the REPLACE-built
                // month keys is a string comparison.
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@recentCloseDate", recentCloseDate);
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@BegsearchDate", BegsearchDate);
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@EndsearchDate", EndsearchDate);
                // NextYear is bound under @NextYear. The opening, closing and A3 branches exclude
                // month keys equal to it.
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@NextYear", NextYear);
                // The close year's '/00' key is bound under the name @NowYear.
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@NowYear", searchDate);
                // The report standard filters AccCashItem.Standard in every branch that has that
                // condition.
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@Standard", AccStandardForReport);
                //將來自UI的SQL字串做參數設定並帶入
                int j = 0; //起始順序(已見上一個Foreach說明)
                // The counter restarts at zero and the array is walked in the same order as when
                // the placeholders were named. @p0 gets the first selected item, @p1 the second,
                // and so on.
                foreach (string myItemID in this.isCheck) //最主要用來傳入未知的項目元素(大部分皆為Where子句之IN後面的選項)
                {
                    string element = "@p" + j++;
                    myDataAdapter.SelectCommand.Parameters.AddWithValue(element, myItemID);
                }
                // Fill runs the query and adds the result as table 'sp_PRT200Dlg1' in the DataSet.
                // Callers look the table up by that name.
                myDataAdapter.Fill(set, "sp_PRT200Dlg1"); //用剛剛前面的命令字串填入DATASET
                // Disposing the adapter releases its select command. The DataSet that was filled
                // stays usable.
                myDataAdapter.Dispose();
                selectConnection.Close();
            }
            catch (Exception EXE)
            {
                // The caught exception is thrown again unchanged to the caller. Nothing is shown
                // or logged here.
                throw EXE;
            }
            // The DataSet is returned only after a successful Fill. Any failure leaves the method
            // through the throw above instead.
            return set;
        }
    }
}
