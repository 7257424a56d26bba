/*
 * Builds the SQLite query behind an income statement report, runs it, and returns its rows after
 * an in-memory filter. Callers take the shared instance from GetProfile, set the department
 * bounds, the date ranges and PeriodCompare through properties, and then call CreateDataSet. The
 * date setters pass their text through ACCBLL.Parser, which stores it as yyyy/MM/dd. CreateDataSet
 * appends the SQL for the chosen layout into one StringBuilder and binds the stored fields as
 * parameters. It fills a table named ACCIncomeStatementPrint, applies a DataView row filter chosen
 * by the standard's name, and copies the rows that pass into a new DataSet. Because the instance
 * is shared, every value set on it stays in place for later callers until it is set again.
 */
using com.jalroNex.IFComponents.IFMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace ACCDAL.PRT
{
    /// <summary>
    /// Data access for the income statement report. CreateDataSet picks one of three SQL layouts by
    /// AccStandardForReportNum and reads from tables whose names end in AccStandardForReport. It
    /// then drops zero rows with a filter chosen by the AccStandardForReport text. For example,
    /// with AccStandardForReport "IFRS" it reads AccVoucherDetailIFRS, AccVoucherIFRS, AccItemIFRS
    /// and the matching class tables.
    /// </summary>
    public class PRT150 : ProcessDAL.DataObject
    {
        #region Property & Function

        /// <summary>
        /// Holds the one shared instance that GetProfile returns. Property values set by one caller
        /// stay on it and are seen by the next caller, so every report run should set all of its
        /// filters again.
        /// </summary>
        static PRT150 MyProfile;
        /// <summary>
        /// Hides the base GetProfile and returns the shared PRT150. The instance is created on the
        /// first call and reused after that.
        /// </summary>
        public static new PRT150 GetProfile()
        {
            // The first call finds MyProfile null and creates the instance. Every later call skips
            // the branch and gets back the same object, together with the department bounds, dates
            // and PeriodCompare value that earlier callers left on it.
            if (MyProfile == null)
            {
                // The constructor runs only here. The field initialisers below therefore apply
                // only to the first report built through this static field: empty department
                // bounds, the widest date ranges and PeriodCompare false. Later reports start from
                // whatever the previous caller set.
                MyProfile = new PRT150();
            }
            // Every call returns the same reference, so two callers that both hold it share one
            // set of filters. Setting a property through one reference changes what the other
            // reference sees.
            return MyProfile;
        }

        #region 欄位

        private string mStrBegNo = "";
        private string mStrEndNo = "";
        /// <summary>
        /// Backing field for ReData. It is stored and returned exactly as given, with none of the
        /// parsing that the date properties apply.
        /// </summary>
        private string mstrReData = "";

        /// <summary>
        /// The default range runs from 1/1 of MinDateYear to 12/31 of MaxDateYear. A report whose
        /// dates are never set therefore covers every year between those bounds.
        /// </summary>
        private string mstrBegDate = ACCBLL.Parser.MinDateYear + "" + "/1/1";
        /// <summary>
        /// Default upper bound: the text of MaxDateYear followed by "/12/31". Like the lower
        /// default it is not zero-padded, unlike values stored by the EndDate setter, which the
        /// parser returns in yyyy/MM/dd form. Both forms reach Convert.ToDateTime in CreateDataSet,
        /// which must turn either one into a DateTime before it is bound.
        /// </summary>
        private string mstrEndDate = ACCBLL.Parser.MaxDateYear + "" + "/12/31";

        /// <summary>
        /// The second period is read only when PeriodCompare is true. Otherwise these values are
        /// never bound to the query.
        /// </summary>
        private string mstrBegDate2 = ACCBLL.Parser.MinDateYear + "" + "/1/1";              //期間比較
        /// <summary>
        /// Default second-period upper bound, the same text as mstrEndDate. If PeriodCompare is
        /// turned on and EndDate2 is never set, the second period runs to 12/31 of MaxDateYear and
        /// TB sums every posting from BegDate2 onward.
        /// </summary>
        private string mstrEndDate2 = ACCBLL.Parser.MaxDateYear + "" + "/12/31";            //期間比較

        /// <summary>
        /// Lower bound of a third date range. It starts with the same default text as mstrBegDate
        /// and changes only through the BegDate3 setter, which uses the same parser rule as the
        /// other lower bounds.
        /// </summary>
        private string mstrBegDate3 = ACCBLL.Parser.MinDateYear + "" + "/1/1";
        /// <summary>
        /// Upper bound of the third date range. It starts at 12/31 of MaxDateYear and changes only
        /// through the EndDate3 setter.
        /// </summary>
        private string mstrEndDate3 = ACCBLL.Parser.MaxDateYear + "" + "/12/31";

        #endregion

        #region 屬性

        Utility objUtil = new Utility();

        /// <summary>
        /// Lower department bound, compared with AccVoucherDetail.DepNo. An empty string removes
        /// this bound in every query block.
        /// </summary>
        public string BegNo
        {
            // Returns the text exactly as it was last set. No trimming or normalising happens in
            // either direction.
            get { return mStrBegNo; }
            // The value is stored without trimming or checks. A value made only of spaces is
            // therefore not treated as empty: the SQL test @BegDepNo='' fails for it, and the
            // bound then compares DepNo against the spaces.
            set { mStrBegNo = value; }
        }

        /// <summary>
        /// Upper department bound. An empty string removes it, so leaving both bounds empty
        /// includes every department.
        /// </summary>
        public string EndNo
        {
            // Returns the stored upper department bound unchanged.
            get { return mStrEndNo; }
            // Stored untouched. Every block keeps a posting only when DepNo <= @EndDepNo, so an
            // EndNo below BegNo leaves no department in range and no posted rows come back. In
            // layouts 1 and 2 the zero placeholder rows still appear, because their counts then
            // find no postings.
            set { mStrEndNo = value; }
        }

        /// <summary>
        /// The setter hands the field to the parser by ref. When parsing fails it shows a message
        /// box and returns without throwing, so assigning a bad date never stops the caller.
        /// </summary>
        public string BegDate
        {
            // Parsing goes through ACCBLL.Parser with the lower-bound rule. Null or blank text
            // gives 1/1 of MinDateYear. A four-digit year Y gives Y/01/01, a year-and-month gives
            // the first of that month, and a full date is kept as that day.
            set
            {
                // The field is written only when parsing succeeds. After a failure it still holds
                // its previous value, the default or the last good date, and CreateDataSet later
                // runs with that value without knowing the assignment failed.
                if (!ACCBLL.Parser.ParseStringToMinDateString(value, ref mstrBegDate))
                {
                    // The message joins a fixed prefix with Parser.LastErrorMessage. Following the
                    // parser's code, that text reports either a format failure or a year outside
                    // MinDateYear to MaxDateYear, and in both cases it ends with the trimmed
                    // input.
                    IFMessage.Show("於轉換起始日期失敗:" + ACCBLL.Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                }
            }
            // Returns the parser's yyyy/MM/dd output after a successful set. Before any successful
            // set it returns the unpadded default text instead, so callers comparing this string
            // should not assume one fixed format.
            get { return mstrBegDate; }
        }

        public string EndDate
        {
            set
            {
                // Under the upper-bound rule a four-digit year Y becomes Y/12/31. A year-and-month
                // becomes the last day of that month: the parser adds one month to the first day
                // and steps back one day, so February in a leap year ends on day 29. Blank text
                // reopens the bound to 12/31 of MaxDateYear.
                if (!ACCBLL.Parser.ParseStringToMaxDateString(value, ref mstrEndDate))
                {
                    // On failure the end date keeps its earlier value, and the box uses the
                    // end-date prefix with the same LastErrorMessage text.
                    IFMessage.Show("於轉換結束日期失敗:" + ACCBLL.Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                }
            }
            // Returns parser output after a good set; otherwise it returns the default or the last
            // good value.
            get { return mstrEndDate; }

        }

        public string BegDate2
        {
            set
            {
                // Uses the lower-bound rule. Setting it to an empty string stores the padded text
                // for 1/1 of MinDateYear rather than the unpadded default, and both texts name the
                // same day.
                if (!ACCBLL.Parser.ParseStringToMinDateString(value, ref mstrBegDate2))
                {
                    // Failure here leaves mstrBegDate2 unchanged and shows the same start-date
                    // message as BegDate.
                    IFMessage.Show("於轉換起始日期失敗:" + ACCBLL.Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                }
            }
            // Returns the second-period lower bound in whichever of the two text forms it
            // currently holds.
            get { return mstrBegDate2; }
        }

        public string EndDate2
        {
            set
            {
                // Upper-bound parse as in EndDate. A failure keeps mstrEndDate2 at its earlier
                // value.
                if (!ACCBLL.Parser.ParseStringToMaxDateString(value, ref mstrEndDate2))
                {
                    IFMessage.Show("於轉換結束日期失敗:" + ACCBLL.Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                }
            }
            // Returns the second-period upper bound as stored.
            get { return mstrEndDate2; }

        }

        /// <summary>
        /// Lower bound of the third period, parsed with the same lower-bound rule as BegDate and
        /// BegDate2.
        /// </summary>
        public string BegDate3
        {
            set
            {
                // On failure mstrBegDate3 keeps its previous value and the same start-date message
                // is shown.
                if (!ACCBLL.Parser.ParseStringToMinDateString(value, ref mstrBegDate3))
                {
                    IFMessage.Show("於轉換起始日期失敗:" + ACCBLL.Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                }
            }
            // Returns the third-period lower bound as stored.
            get { return mstrBegDate3; }
        }

        /// <summary>
        /// Upper bound of the third period, parsed with the upper-bound rule.
        /// </summary>
        public string EndDate3
        {
            set
            {
                // On failure mstrEndDate3 keeps its previous value and the end-date message is
                // shown.
                if (!ACCBLL.Parser.ParseStringToMaxDateString(value, ref mstrEndDate3))
                {
                    IFMessage.Show("於轉換結束日期失敗:" + ACCBLL.Parser.LastErrorMessage, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Exclamation);
                }
            }
            // Returns the third-period upper bound as stored.
            get { return mstrEndDate3; }

        }

        /// <summary>
        /// Plain stored text. Unlike the date properties, nothing checks or reformats it.
        /// </summary>
        public string ReData
        {
            get { return mstrReData; }
            // Overwrites the stored text as given, null included.
            set { mstrReData = value; }
        }

        //期間比較
        private bool mboolperiodcompare = false;
        /// <summary>
        /// When true, each layout is wrapped as CTE TA, a copy with the second date range is built
        /// as TB, and both are merged into one row per item with CurAMT1 and CurAMT2. The filter
        /// step also keeps rows that are nonzero only in CurAMT2.
        /// </summary>
        public bool PeriodCompare
        {
            // Reads the same field that both the SQL builder and the parameter binding test.
            // CreateDataSet reads it sometimes through the field and sometimes through this
            // property, and both give the same value during one call.
            get { return mboolperiodcompare; }
            // This flag changes the shape of the result table. With true, each row carries First,
            // the two class names, Second, Itemid, ItemChineseName, CurAMT1 and CurAMT2, and no
            // DepNo. With false there is only CurAMT1, plus DepNo in layout 0. Callers reading
            // columns must expect either shape.
            set { mboolperiodcompare = value; }
        }


        #endregion
        #endregion

        #region public function

        #region CreateDataSet 建立DataSet

        /// <span class="code-SummaryComment"><summary></span>
        /// 建立DataSet
        /// <span class="code-SummaryComment"></summary></span>
        /// <span class="code-SummaryComment"><returns>DataSet</returns></span>
        public DataSet CreateDataSet()
        {
            // Builds the SQL text for the current standard, fills Src_DataSet, and filters its
            // rows through a DataView. It returns a new DataSet holding only the rows that pass.
            DataSet Src_DataSet = new DataSet();
            // Receives the one filtered table that is returned. Src_DataSet holds the unfiltered
            // rows and is dropped when the method ends.
            DataSet Dest_DataSet = new DataSet();
            // The connection is created from ConnectionString but not opened until just before
            // Fill, so building the SQL text never touches the database.
            SQLiteConnection Sql_Conn = new SQLiteConnection(ConnectionString);
            // One builder collects the whole statement. Almost every fragment starts with a space
            // so that keywords and table names stay apart when the fragments are joined; a
            // fragment appended without that space would run into the end of the previous one.
            StringBuilder SqlStr = new StringBuilder();

            // Everything from building the SQL through filtering sits in one try block, so any
            // failure along the way leaves through the single catch below.
            try
            {
                //stringbuilder
                switch (AccStandardForReportNum)
                {
                    // Layout 0 takes every item whose first character is '4' through '9' in a
                    // single block. It keeps DepNo as an output column.
                    case 0:
                        //SQL 字串
                        SqlStr.Remove(0, SqlStr.Length);

                        // In compare mode this opens CTE TA. The closing parenthesis is appended
                        // at the start of the TB block below, so the two if-blocks must stay
                        // paired.
                        if (mboolperiodcompare)
                        {
                            // TA's body runs from here up to the Order By that ends the first
                            // block. Everything appended in between becomes the first-period CTE
                            // when the flag is set.
                            SqlStr.Append("WITH TA AS(  ");
                        }

                        // First and Second are the one- and two-character prefixes of ItemID. For
                        // example, ItemID "4101" gives First "4" and Second "41".
                        SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) as First,FirstClassChineseName,");
                        // The output names First and Second are what the DataView filter refers
                        // to, and the compare-mode merge rebuilds columns with the same names.
                        // Renaming either alias here means changing those places as well.
                        SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName,");
                        // ItemID is taken from the detail row, not from the item table. It is
                        // therefore filled even when the LEFT JOIN to AccItem finds no match and
                        // the name beside it is NULL.
                        SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                        // Amounts are credit minus debit for these classes, so credit balances
                        // come out positive. For example, an item with credits of 1,000 and debits
                        // of 200 gives 800, and an item with only 300 of debits gives -300.
                        SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT1,AccVoucherDetail" + AccStandardForReport + ".DepNo ");
                        // Posting lines drive this block. Every output row starts from at least
                        // one AccVoucherDetail row, so an item with no postings in range produces
                        // no row here.
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        // The inner join drops detail lines whose VoucherID has no header row. The
                        // header supplies VoucherDate and IsVoid, which the date and void filters
                        // below need.
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        // Class names are joined by ItemID prefix. A prefix with no row in the
                        // class table still yields the amount row, with NULL names.
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                        // Second-class rows are matched on the two-character prefix. A prefix
                        // missing from the class table gives a NULL SecondClassChineseName, and
                        // such rows still group and sum together under that NULL.
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                        // The item join supplies the item name and CusDC for the grouping. The
                        // sums assume one AccItem row per ItemID: a second row with the same
                        // ItemID would repeat each detail line in the join and double that item's
                        // amounts.
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        // This is a text range on the first character, so only items starting with
                        // '4', '5', '6', '7', '8' or '9' are read.
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) between '4' and '9'");
                        // Each department bound is skipped when its parameter is an empty string.
                        // The date bounds below get their values from the DateTime parameters
                        // bound after the switch.
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                        // With both department bounds set to the same code, only postings under
                        // exactly that department pass the two tests.
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                        // The lower date bound is inclusive, so postings dated on the first day of
                        // the range are counted.
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate='')");
                        // The upper date bound is inclusive as well, so postings on the end date
                        // are counted.
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate ='')");
                        // Rows from voided vouchers are excluded from every sum.
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        // DepNo is in the grouping, so an item posted under two departments yields
                        // two rows here. The compare-mode outer query sums them back into one.
                        SqlStr.Append(" Group  by FirstClassChineseName,SecondClassChineseName,AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,AccVoucherDetail" + AccStandardForReport + ".DepNo, AccItem" + AccStandardForReport + ".CusDC ");
                        // In non-compare mode this ends the statement, and rows come back sorted
                        // by the one-character class only. Rows within one class have no defined
                        // order.
                        SqlStr.Append(" Order By  First ");

                        // TB repeats the TA block with @BegDate2 and @EndDate2 in place of the
                        // first period. Its amount column is named CurAMT2.
                        if (mboolperiodcompare)
                        {
                            // The leading ")" closes TA. Any change to the TA text must be
                            // mirrored here, or the two periods will group differently.
                            SqlStr.Append(" ), TB AS(  ");
                            // From here TB copies TA's select list. The merge reads TB's ItemID,
                            // name columns and amount by name, so TB must keep TA's column names,
                            // with CurAMT2 in place of CurAMT1.
                            SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) as First,FirstClassChineseName,");
                            SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName,");
                            SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                            // The amount alias is CurAMT2 here. The merge relies on that name to
                            // put TB's sums into the second amount column.
                            SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT2,AccVoucherDetail" + AccStandardForReport + ".DepNo ");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            // Same class range as TA. Widening one CTE without the other would
                            // make an item appear in one period only.
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) between '4' and '9'");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                            // Only the date bounds differ from TA. The department bounds are
                            // shared by both periods.
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2 ='')");
                            // Voided vouchers are excluded from the second period as well, so both
                            // sums rest on the same postings apart from the dates.
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            // DepNo stays in TB's grouping, so TB can hold several rows for one
                            // item. The merge adds all of them into the single CurAMT2 value for
                            // that item.
                            SqlStr.Append(" Group  by FirstClassChineseName,SecondClassChineseName,AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,AccVoucherDetail" + AccStandardForReport + ".DepNo, AccItem" + AccStandardForReport + ".CusDC ");
                            // This ")" closes TB, and the merge query follows directly after it.
                            SqlStr.Append(" Order By  First)");
                            // This merge turns each TA row into (CurAMT1, 0) and each TB row into
                            // (0, CurAMT2), then sums per item. For example, item 4101 with 500 in
                            // TA and 300 in TB becomes one row with 500 and 300.
                            SqlStr.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                            // The sums run over the unioned rows. For an item found only in TB,
                            // the TA branch contributes nothing and CurAMT1 comes out 0, because
                            // every TB row carries a literal 0 in that column.
                            SqlStr.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                            // Total is the derived table formed by the two UNION ALL branches, and
                            // the outer GROUP BY works on it.
                            SqlStr.Append(" FROM(");
                            // First and Second are recomputed from ItemID here rather than copied
                            // from TA, so in the merged output they always hold one and two
                            // characters.
                            SqlStr.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                            SqlStr.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                            // IFNULL turns a NULL period sum into 0, so the outer SUM never meets
                            // a NULL from this branch.
                            SqlStr.Append(" TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                            SqlStr.Append(" FROM TA");
                            // UNION ALL keeps a TA row and a TB row even when they are identical
                            // in every column, such as two (0, 0) rows for one item. No row is
                            // lost before the sum.
                            SqlStr.Append(" UNION ALL");
                            SqlStr.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                            SqlStr.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                            SqlStr.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                            SqlStr.Append(" FROM TB");
                            SqlStr.Append(" )Total");
                            // The grouping includes both name columns. An item whose names differ
                            // between TA and TB would split into two rows, so both CTEs must
                            // produce the names the same way.
                            SqlStr.Append(" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                        }
                        // Ends layout 0. The statement text is complete, and execution continues
                        // with the adapter setup after the switch.
                        break;

                    // Layout 1 reads classes '4' to '7' in one block. It then reads only the
                    // two-character prefixes 82, 84 and 87 of class 8, with fixed zero rows
                    // standing in for 82 and 84 when they have no postings.
                    case 1:
                        //SQL 字串 
                        SqlStr.Remove(0, SqlStr.Length);

                        // Same pairing rule as in layout 0. This opening and the text that closes
                        // TA further down are appended under the same flag; otherwise the
                        // parentheses in the statement do not match.
                        if (mboolperiodcompare)
                        {
                            SqlStr.Append(" WITH TA AS( ");
                        }

                        // In this first block First is the one-character class and the second
                        // column holds the first-class name. The 82, 84 and 87 blocks below reuse
                        // these column positions with different contents.
                        SqlStr.Append(" SELECT SUBSTRING( AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) as First,FirstClassChineseName,");
                        SqlStr.Append(" SUBSTRING( AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName,");
                        // DepNo is grouped on but not selected here. The same item under two
                        // departments therefore gives two rows whose only difference is the
                        // amount.
                        SqlStr.Append("  AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,IIF( SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount)) as CurAMT1 ");
                        // Posting lines drive the block, as in layout 0, so classes 4 to 7 produce
                        // rows only for items that have postings in range.
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        // The header join supplies VoucherDate and IsVoid. Detail lines without a
                        // header are dropped.
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID ");
                        // In this block the class joins go through AccItem. A detail whose ItemID
                        // has no AccItem row gets NULL class names, while the later blocks join on
                        // the detail's ItemID directly.
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + " WHERE AccItem" + AccStandardForReport + ".ItemID = AccVoucherDetail" + AccStandardForReport + ".ItemID),1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                        // The same AccItem subquery supplies the two-character prefix for the
                        // second-class join. When no AccItem row exists, the subquery yields NULL
                        // and the join matches nothing.
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + " WHERE AccItem" + AccStandardForReport + ".ItemID = AccVoucherDetail" + AccStandardForReport + ".ItemID),1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID ");
                        // This direct item join supplies the item name and CusDC, separately from
                        // the subqueries used for the class names above.
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        // Class 8 is left out of this block. Its rows come only from the 82, 84
                        // and 87 blocks below, so other 8x prefixes never reach the report.
                        SqlStr.Append(" WHERE SUBSTRING( AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) between '4' and '7'");
                        SqlStr.Append(" AND ( AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo = '') ");
                        SqlStr.Append(" AND ( AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo = '') ");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate = '')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate = '')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        // The grouping includes DepNo from the detail and CusDC from the item
                        // table, and neither column is selected. The SUM therefore runs per item
                        // and department.
                        SqlStr.Append(" Group  by FirstClassChineseName,SecondClassChineseName,AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName, AccVoucherDetail" + AccStandardForReport + ".DepNo ,AccItem" + AccStandardForReport + ".CusDC ");
                        // UNION ALL keeps every branch's rows. A plain UNION would drop rows that
                        // are identical in every column across all branches of this compound
                        // query, such as one item's equal amounts under two departments above.
                        SqlStr.Append(" Union ALL");
                        // This adds a fixed 8211 row with amount 0, but only when AccSecondClass
                        // has a '82' row and no posting with prefix 82 exists in range. Without a
                        // '82' class row, no placeholder appears.
                        SqlStr.Append(" SELECT '82' as First,SecondClassChineseName,");
                        // SQLite's || returns NULL when either side is NULL, so a missing
                        // second-class name gives a NULL detail caption rather than the suffix on
                        // its own.
                        SqlStr.Append(" '82' as Second,SecondClassChineseName || '明細',");
                        // All UNION branches must list the same seven columns in this order.
                        // Column names come from the first SELECT, so this fixed name lands in
                        // ItemChineseName.
                        SqlStr.Append(" '8211' as ItemID,'所得稅費用(或利益)'as ItemChineseName,0 as CurAMT1");
                        // The placeholder reads from the class table, not from postings. It yields
                        // one row for each AccSecondClass row with ID '82', so two such rows would
                        // give two placeholders, and UNION ALL keeps both.
                        SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                        // Both name columns of this placeholder come from the second-class row,
                        // and its amount is the literal 0.
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='82' ");
                        // The count must use the same voucher, void, department and date
                        // conditions as the real-rows block below. Then exactly one of the two
                        // blocks yields the 82 rows, and changing one without the other makes them
                        // both appear or both vanish.
                        SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport);
                        // The count joins the voucher headers so it can apply IsVoid and the date
                        // bounds. Voided postings therefore neither count nor suppress the
                        // placeholder.
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        // The prefix test is the same as in the real 82 block, which is what makes
                        // the two blocks exclusive.
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='82'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo ='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo ='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate ='') ");
                        // The count looks at posting rows, not amounts. Postings under 82 that net
                        // to zero still suppress the placeholder, and the real block then shows 0.
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate ='')) = 0)");
                        SqlStr.Append(" Union ALL");
                        // First is the two-character prefix here, for example "82" for ItemID
                        // "8211". The EAS filter matches on exactly that value.
                        SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,SecondClassChineseName,");
                        // The second column carries the second-class name although the first
                        // SELECT names it FirstClassChineseName. The fourth column gets the suffix
                        // '明細' appended.
                        SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                        // ItemID and ItemChineseName keep the real item values, so each 82 item
                        // with postings gets its own row.
                        SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                        // Same amount rule as in the first block: credit minus debit, summed per
                        // item.
                        SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT1");
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='82'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR  @EndDate='')");
                        // This block has no DepNo in its grouping, so it yields one row per item
                        // across all departments in range.
                        SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC ");
                        SqlStr.Append(" Union ALL");
                        // Fixed 8411 row with amount 0, following the same rule as the 8211 row.
                        // It appears only when AccSecondClass has '84' and no 84 posting exists in
                        // range.
                        SqlStr.Append(" SELECT '84' as First,SecondClassChineseName, ");
                        SqlStr.Append(" '84' as Second,SecondClassChineseName || '明細',");
                        // The fixed ItemID and caption fill the same two columns that the real 84
                        // rows fill from the detail and item tables.
                        SqlStr.Append(" '8411' as ItemID,'停業單位資產或處分群組處分損益（稅後）'as ItemChineseName,0 as CurAMT1 ");
                        SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='84' ");
                        // The count conditions must match the 84 real-rows block below, line for
                        // line.
                        SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport + " INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo ");
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='84'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo  = '')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo = '')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate = '')");
                        // This closing pair ends both the count subquery and the AND condition
                        // that compares it with 0.
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate = ''))= 0)");
                        SqlStr.Append(" Union ALL");
                        // Real rows for prefix 84, with the same column layout as the 82 block.
                        SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,SecondClassChineseName,");
                        SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                        SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                        SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT1");
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='84'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo ='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate = '')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate = '')");
                        SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC ");
                        SqlStr.Append(" Union ALL");
                        // Prefix 87 has no placeholder row. When nothing is posted under 87 in
                        // range, no 87 row appears at all.
                        SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,SecondClassChineseName,");
                        SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                        SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                        SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT1");
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        // Only prefix 87 passes here, and no layout 1 block reads other 8x
                        // prefixes such as 81 or 83.
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='87'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate='')");
                        // Per-item grouping without DepNo, as in the 82 and 84 blocks, so each 87
                        // item yields one row.
                        SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC ");
                        // This orders the non-compare result by First. In compare mode it sits
                        // inside TA and does not set the order of the final grouped output.
                        SqlStr.Append(" Order By  First ");

                        // TB for layout 1 repeats every TA branch, placeholders included, with
                        // @BegDate2 and @EndDate2.
                        if (mboolperiodcompare)
                        {
                            // The ")" closes TA. From here every branch repeats the layout 1 text
                            // with the CurAMT2 alias and the second-period date parameters.
                            SqlStr.Append(" ), TB AS(  ");
                            SqlStr.Append(" SELECT SUBSTRING( AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) as First,FirstClassChineseName,");
                            SqlStr.Append(" SUBSTRING( AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName,");
                            // Only this first SELECT's alias names TB's amount column. The aliases
                            // in the later branches do not rename it, but they are kept the same
                            // for readability.
                            SqlStr.Append("  AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount)) as CurAMT2 ");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID ");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + " WHERE AccItem" + AccStandardForReport + ".ItemID = AccVoucherDetail" + AccStandardForReport + ".ItemID),1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID ");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON SUBSTRING((SELECT ItemID FROM AccItem" + AccStandardForReport + " WHERE AccItem" + AccStandardForReport + ".ItemID = AccVoucherDetail" + AccStandardForReport + ".ItemID),1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID ");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            // Same 4 to 7 class range as the first block of TA.
                            SqlStr.Append(" WHERE SUBSTRING( AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) between '4' and '7'");
                            SqlStr.Append(" AND ( AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo = '') ");
                            SqlStr.Append(" AND ( AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo = '') ");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2 = '')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2 = '')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" Group  by FirstClassChineseName,SecondClassChineseName,AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName, AccVoucherDetail" + AccStandardForReport + ".DepNo ,AccItem" + AccStandardForReport + ".CusDC ");
                            SqlStr.Append(" Union ALL");
                            // The placeholder for the second period depends on postings in the
                            // second date range only. It can therefore appear in TB while real 82
                            // rows appear in TA.
                            SqlStr.Append(" SELECT '82' as First,SecondClassChineseName,");
                            SqlStr.Append(" '82' as Second,SecondClassChineseName || '明細',");
                            // The amount is the literal 0 under the CurAMT2 alias, so a
                            // second-period placeholder adds nothing to either sum.
                            SqlStr.Append(" '8211' as ItemID,'所得稅費用(或利益)'as ItemChineseName,0 as CurAMT2");
                            SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='82' ");
                            SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='82'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo ='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo ='')");
                            // The count uses the second-period dates, matching the real 82 block
                            // that follows it.
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2 ='') ");
                            // The closing pair ends the count and its comparison with 0, as in TA.
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2 ='')) = 0)");
                            SqlStr.Append(" Union ALL");
                            SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,SecondClassChineseName,");
                            SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                            SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT2");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='82'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR  @EndDate2='')");
                            SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC ");
                            SqlStr.Append(" Union ALL");
                            SqlStr.Append(" SELECT '84' as First,SecondClassChineseName, ");
                            SqlStr.Append(" '84' as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" '8411' as ItemID,'停業單位資產或處分群組處分損益（稅後）'as ItemChineseName,0 as CurAMT2 ");
                            SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='84' ");
                            SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport + " INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo ");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='84'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo  = '')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo  = '')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2 = '')");
                            // The count uses the second-period dates, matching the real 84 block
                            // that follows it.
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2 = ''))= 0)");
                            SqlStr.Append(" Union ALL");
                            SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,SecondClassChineseName,");
                            SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                            SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT2");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='84'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2 = '')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2 = '')");
                            SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC ");
                            SqlStr.Append(" Union ALL");
                            SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,SecondClassChineseName,");
                            SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                            SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT2");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            // Second-period 87 rows. As in TA, no placeholder comes before them.
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='87'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2='')");
                            SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC ");
                            // This ")" closes TB.
                            SqlStr.Append(" Order By  First)");
                            // The merge recomputes First as one character from ItemID. A TA row
                            // with First "82" for ItemID "8211" therefore comes out with First "8"
                            // and Second "82".
                            SqlStr.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                            SqlStr.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                            SqlStr.Append(" FROM(");
                            SqlStr.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                            SqlStr.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                            SqlStr.Append(" TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                            SqlStr.Append(" FROM TA");
                            // UNION ALL keeps matching TA and TB rows apart until the sum, as in
                            // layout 0.
                            SqlStr.Append(" UNION ALL");
                            SqlStr.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                            SqlStr.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                            SqlStr.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                            SqlStr.Append(" FROM TB");
                            SqlStr.Append(" )Total");
                            // The merge joins rows only when all names match. If TA holds the 8211
                            // placeholder and TB holds real 8211 postings, the two rows join only
                            // when the fixed placeholder caption equals the item table's name for
                            // 8211; otherwise the item appears twice, once for each period.
                            SqlStr.Append(" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                        }
                        // Ends layout 1. Non-compare mode returns seven columns, and DepNo is not
                        // among them.
                        break;

                    // Layout 2 reads classes '4' and '5' in one block. It then reads only prefixes
                    // 63, 65, 67 and 71, with fixed zero rows for 63, 65 and 67 when those have no
                    // postings in range.
                    case 2:
                        //SQL 字串 
                        SqlStr.Remove(0, SqlStr.Length);

                        if (mboolperiodcompare)
                        {
                            // Opens TA for layout 2 under the same pairing rule. The test that
                            // closes it later reads PeriodCompare instead of the field, and both
                            // give the same value.
                            SqlStr.Append("WITH TA AS(  ");
                        }

                        // First block of layout 2. It covers classes 4 and 5 only and gives one
                        // row per item, with First as the one-character class.
                        SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) as First,FirstClassChineseName,");
                        SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName,");
                        SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                        SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT1");
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        // Classes 6 and 7 are left out here. Only the 63, 65, 67 and 71 blocks
                        // below bring rows from them.
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) between '4' and '5'");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        // Unlike layouts 0 and 1, this grouping has no DepNo, so each item yields
                        // one row across departments.
                        SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                        // Layout 2 joins its branches with plain UNION, which drops rows that are
                        // equal in every column across the whole compound. Each branch groups by
                        // ItemID and selects it, and the branches cover different prefixes, so
                        // rows for different items never fold together.
                        SqlStr.Append(" Union");
                        // Fixed 630101 row with amount 0. It appears only when AccSecondClass has
                        // '63' and no posting with prefix 63 exists in range. In this layout the
                        // second column is the first-class name.
                        SqlStr.Append(" SELECT '63' as First,FirstClassChineseName,");
                        // The fourth column holds the second-class name with the suffix appended,
                        // the same as in the real 63 rows below.
                        SqlStr.Append(" '63' as Second,SecondClassChineseName || '明細',");
                        // The fixed ItemID and caption stand where the real rows put the detail's
                        // ItemID and the item table's name.
                        SqlStr.Append(" '630101' as ItemID,'營業外利益（損失）'as ItemChineseName,0 as CurAMT1");
                        // This branch gives one placeholder for each AccSecondClass row with ID
                        // '63'. Under plain UNION, two such rows with identical names would fold
                        // into one.
                        SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                        // FirstClassChineseName comes from the second class's FirstClassID. When
                        // no first-class row matches, the name is NULL.
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='63' ");
                        // This count must use the same filters as the real 63 block below, so that
                        // exactly one of the two supplies the 63 rows.
                        SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='63'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo ='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo ='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate ='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate =''))=0)");
                        SqlStr.Append(" Union");
                        // Real rows for prefix 63. First holds the two-character prefix, for
                        // example "63" for ItemID "630101".
                        SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,FirstClassChineseName,");
                        SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                        SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                        SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT1");
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='63'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate='')");
                        SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                        SqlStr.Append(" Union");
                        // Fixed 650101 row with amount 0, following the same rule as the 63 row.
                        SqlStr.Append(" SELECT '65' as First,FirstClassChineseName,");
                        SqlStr.Append(" '65' as Second,SecondClassChineseName || '明細',");
                        SqlStr.Append(" '650101' as ItemID, '所得稅費用(或利益)' as ItemChineseName,0 as CurAMT1");
                        SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='65' ");
                        // This count must use the same filters as the real 65 block below.
                        SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='65'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo ='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo ='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate ='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate =''))=0)");
                        SqlStr.Append(" Union");
                        // Real 65 rows use the same column layout as the real 63 rows: prefix as
                        // First, first-class name, prefix as Second, suffixed caption.
                        SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,FirstClassChineseName,");
                        SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                        SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                        SqlStr.Append(" IIF( SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT1");
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='65'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate='')");
                        SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                        SqlStr.Append(" Union");
                        // Fixed 670101 row with amount 0, following the same rule as the 63 row.
                        SqlStr.Append(" SELECT '67' as First,FirstClassChineseName, ");
                        SqlStr.Append(" '67' as Second,SecondClassChineseName || '明細',");
                        SqlStr.Append(" '670101' as ItemID,'停業單位損益（稅後）'as ItemChineseName,0 as CurAMT1 ");
                        SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='67' ");
                        // This count must use the same filters as the real 67 block below.
                        SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport + " INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo ");
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='67'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo  = '')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo  = '')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate = '')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate = ''))= 0)");
                        SqlStr.Append(" Union");
                        // Real 67 rows, with the same layout as the real 63 and 65 rows.
                        SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,FirstClassChineseName,");
                        SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                        SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                        SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT1");
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='67'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate = '')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate = '')");
                        SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                        SqlStr.Append(" Union");
                        // Prefix 71 has no placeholder row. Unlike the 63, 65 and 67 blocks, its
                        // second column is the second-class name.
                        SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,SecondClassChineseName,");
                        SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                        SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                        SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT1");
                        SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                        SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                        SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                        // This block has no Department join, but the department bounds below still
                        // apply to the detail's DepNo.
                        SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='71'");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                        SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate OR @BegDate='')");
                        SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate OR @EndDate='')");
                        // Per-item grouping, as in the other layout 2 blocks, without DepNo.
                        SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                        // This ORDER BY ends the compound query in non-compare mode. In compare
                        // mode it ends TA.
                        SqlStr.Append(" Order By First ");

                        // PeriodCompare returns mboolperiodcompare, so this test matches the one
                        // that opened TA.
                        if (PeriodCompare)
                        {
                            // The ")" closes TA. TB repeats every layout-2 branch with the
                            // second-period dates.
                            SqlStr.Append(" ), TB AS(  ");
                            // TB's first block mirrors TA's classes 4 and 5 with the second-period
                            // dates.
                            SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) as First,FirstClassChineseName,");
                            SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName,");
                            SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                            SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT2 ");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) between '4' and '5'");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                            // TB also joins its branches with plain UNION, matching TA in this
                            // layout.
                            SqlStr.Append(" Union");
                            SqlStr.Append(" SELECT '63' as First,FirstClassChineseName,");
                            SqlStr.Append(" '63' as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" '630101' as ItemID, '營業外利益（損失）'as ItemChineseName,0 as CurAMT2");
                            SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='63' ");
                            SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='63'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo ='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo ='')");
                            // The second-period bounds here must match those of the real 63 block
                            // in TB.
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2 ='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2 =''))=0)");
                            SqlStr.Append(" Union");
                            SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,FirstClassChineseName,");
                            SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                            SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT2");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='63'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2='')");
                            SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                            SqlStr.Append(" Union");
                            SqlStr.Append(" SELECT '65' as First,FirstClassChineseName,");
                            SqlStr.Append(" '65' as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" '650101' as ItemID,'所得稅費用(或利益)'as ItemChineseName,0 as CurAMT2");
                            SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='65' ");
                            SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='65'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo ='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo ='')");
                            // The second-period bounds here must match those of the real 65 block
                            // in TB.
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2 ='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2 =''))=0)");
                            SqlStr.Append(" Union");
                            SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,FirstClassChineseName,");
                            SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                            SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT2");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='65'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2='')");
                            SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                            SqlStr.Append(" Union");
                            SqlStr.Append(" SELECT '67' as First,FirstClassChineseName, ");
                            SqlStr.Append(" '67' as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" '670101' as ItemID,'停業單位損益（稅後）'as ItemChineseName,0 as CurAMT2 ");
                            SqlStr.Append(" FROM AccSecondClass" + AccStandardForReport);
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON AccFirstClass" + AccStandardForReport + ".FirstClassID = AccSecondClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" WHERE AccSecondClass" + AccStandardForReport + ".SecondClassID ='67' ");
                            SqlStr.Append(" AND  ((select count(*) from AccVoucherDetail" + AccStandardForReport + " INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo ");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='67'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo  = '')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo  = '')");
                            // The second-period bounds here must match those of the real 67 block
                            // in TB.
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2 = '')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2 = ''))= 0)");
                            SqlStr.Append(" Union");
                            SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,FirstClassChineseName,");
                            SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                            SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT2");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" LEFT  OUTER JOIN Department ON AccVoucherDetail" + AccStandardForReport + ".DepNo = Department.DepNo");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='67'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2 = '')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2 = '')");
                            SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                            SqlStr.Append(" Union");
                            // Second-period 71 rows. As in TA, there is no placeholder and no
                            // Department join.
                            SqlStr.Append(" SELECT substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as First,SecondClassChineseName,");
                            SqlStr.Append(" substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) as Second,SecondClassChineseName || '明細',");
                            SqlStr.Append(" AccVoucherDetail" + AccStandardForReport + ".ItemID,ItemChineseName,");
                            SqlStr.Append(" IIF(SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1)='1',SUM(DAmount-CAmount),SUM(CAmount-DAmount))as CurAMT2");
                            SqlStr.Append(" FROM AccVoucherDetail" + AccStandardForReport);
                            SqlStr.Append(" INNER JOIN AccVoucher" + AccStandardForReport + " ON AccVoucher" + AccStandardForReport + ".VoucherID = AccVoucherDetail" + AccStandardForReport + ".VoucherID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccFirstClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,1) = AccFirstClass" + AccStandardForReport + ".FirstClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccSecondClass" + AccStandardForReport + " ON substring(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) = AccSecondClass" + AccStandardForReport + ".SecondClassID");
                            SqlStr.Append(" LEFT  OUTER JOIN AccItem" + AccStandardForReport + " ON AccVoucherDetail" + AccStandardForReport + ".ItemID = AccItem" + AccStandardForReport + ".ItemID");
                            SqlStr.Append(" WHERE SUBSTRING(AccVoucherDetail" + AccStandardForReport + ".ItemID,1,2) ='71'");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".IsVoid ='0')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo >= @BegDepNo OR @BegDepNo='')");
                            SqlStr.Append(" AND (AccVoucherDetail" + AccStandardForReport + ".DepNo <= @EndDepNo OR @EndDepNo='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate >= @BegDate2 OR @BegDate2='')");
                            SqlStr.Append(" AND (AccVoucher" + AccStandardForReport + ".VoucherDate <= @EndDate2 OR @EndDate2='')");
                            SqlStr.Append(" Group  by AccVoucherDetail" + AccStandardForReport + ".ItemID,FirstClassChineseName,SecondClassChineseName,ItemChineseName,AccItem" + AccStandardForReport + ".CusDC");
                            // This ")" closes TB.
                            SqlStr.Append(" Order By First)");
                            // The same merge as in the other layouts. First is cut back to one
                            // character, and the rows are summed per item and names.
                            SqlStr.Append(" SELECT First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                            SqlStr.Append(" ,Sum(CurAMT1)as CurAMT1,Sum(CurAMT2) as CurAMT2");
                            SqlStr.Append(" FROM(");
                            SqlStr.Append(" SELECT SUBSTRING(TA.ItemID,1,1) as First,FirstClassChineseName, ");
                            SqlStr.Append(" SUBSTRING(TA.ItemID,1,2) as Second,SecondClassChineseName,");
                            SqlStr.Append(" TA.Itemid,TA.ItemChineseName,IFNULL(CurAMT1,0) as CurAMT1,0 as CurAMT2");
                            SqlStr.Append(" FROM TA");
                            // Plain UNION here. A TA row carries 0 as CurAMT2 and a TB row carries
                            // 0 as CurAMT1, so a TA row and a TB row can be equal only when both
                            // amounts are 0. Folding such a pair into one row leaves every sum
                            // unchanged.
                            SqlStr.Append(" UNION");
                            SqlStr.Append(" SELECT SUBSTRING(TB.ItemID,1,1) as First,FirstClassChineseName, ");
                            SqlStr.Append(" SUBSTRING(TB.ItemID,1,2) as Second,SecondClassChineseName,");
                            SqlStr.Append(" TB.Itemid,TB.ItemChineseName,0 as CurAMT1,IFNULL(CurAMT2,0) as CurAMT2");
                            SqlStr.Append(" FROM TB");
                            SqlStr.Append(" )Total");
                            // This gives one output row per item and name combination, carrying
                            // both period sums.
                            SqlStr.Append(" Group  by First,FirstClassChineseName,Second,SecondClassChineseName,Itemid,ItemChineseName");
                        }
                        // Any AccStandardForReportNum other than 0, 1 or 2 matches no case and
                        // leaves the command text empty.
                        break;
                }

                //ADO
                SQLiteDataAdapter Sql_Adap = new SQLiteDataAdapter(SqlStr.ToString(), Sql_Conn);
                // The date strings are converted with the current culture. Text that does not
                // parse throws FormatException here, which the catch rethrows to the caller.
                Sql_Adap.SelectCommand.Parameters.AddWithValue("@BegDate", Convert.ToDateTime(mstrBegDate));
                // The end date is converted the same way. Neither the parser's output nor the
                // defaults carry a time part, so the bound DateTime is midnight of the stated day.
                Sql_Adap.SelectCommand.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(mstrEndDate));
                // The department bounds are bound as the raw strings. An empty string is what
                // turns each bound off in the SQL.
                Sql_Adap.SelectCommand.Parameters.AddWithValue("@BegDepNo", mStrBegNo);
                // These four parameters are bound in every mode, because every layout's SQL refers
                // to @BegDate, @EndDate, @BegDepNo and @EndDepNo.
                Sql_Adap.SelectCommand.Parameters.AddWithValue("@EndDepNo", mStrEndNo);
                // @BegDate2 and @EndDate2 appear only in the compare-mode SQL, so they are bound
                // under the same flag. The two checks must stay in step.
                if (mboolperiodcompare)
                {
                    // The second period is converted under the same current-culture rules as the
                    // first, and the same exception path applies if its text does not parse.
                    Sql_Adap.SelectCommand.Parameters.AddWithValue("@BegDate2", Convert.ToDateTime(mstrBegDate2));
                    Sql_Adap.SelectCommand.Parameters.AddWithValue("@EndDate2", Convert.ToDateTime(mstrEndDate2));
                }
                // The connection is open only for the Fill. After that the rows live in
                // Src_DataSet.
                Sql_Conn.Open();
                // The table name given here is the one the DataView step below looks up.
                Sql_Adap.Fill(Src_DataSet, "ACCIncomeStatementPrint");
                // The adapter and connection are released here, before filtering, because the rest
                // of the method works only on the in-memory table.
                Sql_Adap.Dispose();
                Sql_Conn.Close();

                //特殊類型過濾
                string SpecialityFilter = "(CurAMT1 <> 0) OR First Like '82' OR First Like '84' OR First Like '87'";
                // This switch uses the standard's name text, not AccStandardForReportNum. Any
                // other name keeps the default filter set just above.
                switch (AccStandardForReport)
                {
                    // The case labels are compared exactly and case-sensitively. A name such as
                    // lower-case "ifrs" matches no case and keeps the default filter.
                    case "GAAP":
                        // Only rows with a nonzero first-period amount are kept.
                        SpecialityFilter = "(CurAMT1 <> 0) ";
                        break;
                    // EAS sets the same text as the default, so EAS and any unmatched name filter
                    // the rows the same way.
                    case "EAS":
                        // The 82, 84 and 87 rows are kept even at zero. LIKE without wildcards
                        // matches the whole value, so a row whose First is the single character
                        // '8' does not match '82'.
                        SpecialityFilter = "(CurAMT1 <> 0) OR First Like '82' OR First Like '84' OR First Like '87'";
                        break;
                    // The IFRS filter lists the prefixes that layout 2 reads outside classes 4 and
                    // 5.
                    case "IFRS":
                        // The 63, 65, 67 and 71 rows are kept even at zero, which lets the zero
                        // placeholder rows of layout 2 survive.
                        SpecialityFilter = "(CurAMT1 <> 0) OR First Like '63' OR First Like '65' OR First Like '67' OR First Like '71'";
                        break;
                }

                // In compare mode a row with 0 in the first period and a nonzero second period is
                // kept. For example, (0, 300) stays and (0, 0) is dropped unless its First
                // matches.
                if (PeriodCompare)
                {
                    // The extra clause is appended with OR, so the earlier clauses stay as they
                    // were. With GAAP, for example, the full filter becomes (CurAMT1 <> 0) OR
                    // (CurAMT2 <> 0 ).
                    SpecialityFilter = SpecialityFilter + " OR (CurAMT2 <> 0 )";
                }

                //DataView過濾
                DataView View = Src_DataSet.Tables["ACCIncomeStatementPrint"].DefaultView;
                // RowFilter uses DataView expression syntax rather than SQLite, so the filter text
                // must stay within that syntax.
                View.RowFilter = SpecialityFilter;

                // ToTable copies only the rows that pass the filter into a new table with the
                // source table's name. The returned DataSet holds just that table.
                Dest_DataSet.Tables.Add(View.ToTable());
            }
            catch (Exception ex)
            {
                // Every failure, including date conversion and SQL errors, reaches the caller as
                // an exception. No partial DataSet is returned.
                throw ex;
            }
            // On success the result always has exactly one table, which may have zero rows.
            return Dest_DataSet;
        }
        #endregion

        #endregion
    }
}
