/*
 * Turns SQL Server error numbers and message text into short localized messages for the user. The
 * indexer is the entry point. It hands the number and text to ErrorProcess, which picks a case by
 * number, cuts table and column names out of the message text and maps them to display labels
 * through FormatTableName and GetCHFieldName. Names with no mapping pass through unchanged, and
 * unrecognized error numbers return the original text. No state is kept between calls.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using Microsoft.VisualBasic;

namespace ACCPub
{
	public class ErrorCatch
	{
		public ErrorCatch()
		{
		}
		
		/// <summary>
		/// C# callers write obj[number, message]; the attribute only sets the name other .NET
		/// languages see for this indexer, which returns the text and displays nothing itself.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("ShowErrorMsgBox")]
		public string this[int ErrNumber, string ErrMessage] => ErrorProcess(ErrNumber, ErrMessage);

        /// <summary>
        /// Error numbers 547, 515 and 2627 are SQL Server's constraint-conflict,
        /// NULL-into-a-non-nullable-column and unique-key-violation errors; any other number
        /// returns ErrMessage unchanged.
        /// </summary>
        private string ErrorProcess(int ErrNumber, string ErrMessage)
        {
            //3.定義第一次找到的字串索引
            string myField;
            //4.定義第二次找到的字串索引
            //5.定義Sql Server Error Message的組合字串
            int i, j;
            StringBuilder sMessage = new StringBuilder();
            string myTable;

            switch (ErrNumber)
            {
                //外來索引值沒找到
                case 547:
                    // The offset 5 skips the three-character table marker plus two more
                    // characters, and the name runs up to the next single quote. If the marker is
                    // absent, IndexOf gives -1 so i becomes 4; if no quote follows, j is -1 and
                    // Substring throws ArgumentOutOfRangeException.
                    i = ErrMessage.IndexOf("資料表") + 5;
                    j = ErrMessage.IndexOf("'", i);
                    myTable = FormatTableName(ErrMessage.Substring(i, j - i));
                    // Skips the six letters of column plus a space and the opening quote: for ...
                    // column 'DepNo'. i lands on D and j on the closing quote, so the field is
                    // DepNo before GetCHFieldName labels it.
                    i = ErrMessage.IndexOf("column") + 8;
                    j = ErrMessage.IndexOf("'", i);
                    myField = GetCHFieldName(ErrMessage.Substring(i, j - i));
                    sMessage.Append("儲存失敗！因為【" + myTable + "】裡有");
                    sMessage.Append("這個" + myField + "的資料！");
                    break;
                //Column Is Null
                case 515:
                    // Same slicing as the 547 case, keyed on the column marker word; the field
                    // name must be followed by a single quote for Substring to succeed.
                    i = ErrMessage.IndexOf("資料行") + 5;
                    j = ErrMessage.IndexOf("'", i);
                    myField = GetCHFieldName(ErrMessage.Substring(i, j - i));
                    sMessage.Append("存取失敗！因為【" + myField + "】輸入錯誤！");
                    break;
                //非主要Key索引重複
                case 2627:
                    // No names are extracted for duplicate keys, so the message is the same for
                    // every table.
                    sMessage.Append("索引重覆！請重新輸入！");
                    break;
                default:
                    sMessage.Append(ErrMessage);
                    break;
            }
            return sMessage.ToString();
        }

        /// <summary>
        /// The ToUpper comparison makes bas110 and BAS110 match; an unknown code comes back as
        /// passed, in its original case.
        /// </summary>
        private string FormatTableName(string strTableName)
        {
            string retValue = strTableName;
            switch (strTableName.ToUpper())
            {
                case "BAS110":
                    retValue = "部門";
                    break;
                case "BAS120":
                    retValue = "會計科目";
                    break;
                case "BAS130":
                    retValue = "常用分錄";
                    break;
                case "BAS140":
                    retValue = "客戶";
                    break;
                case "BAS150":
                    retValue = "廠商";
                    break;
                case "BAS160":
                    retValue = "銀行";
                    break;
                case "BAS170":
                    retValue = "銀行帳戶";
                    break;
                case "BIL100":
                    retValue = "銀行存款";
                    break;
                case "BIL110":
                    retValue = "銀行提款";
                    break;
                case "BNK100":
                    retValue = "應收票據";
                    break;
                case "BNK110":
                    retValue = "應付票據";
                    break;
                case "VOU100":
                    retValue = "傳票登錄";
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so depno falls to the default and is returned
        /// unchanged.
        /// </summary>
        public string GetCHFieldName(string strFieldName)
        {
            string retValue;
            switch (strFieldName)
            {
                case "DepNo":
                    retValue = "部門編號";
                    break;
                case "ItemID":
                    retValue = "會計科目";
                    break;
                case "RecordID":
                    retValue = "分錄代碼";
                    break;
                case "CustomerID":
                    retValue = "客戶編號";
                    break;
                case "SupplierID":
                    retValue = "廠商編號";
                    break;
                case "FourthClassID":
                    retValue = "會計類別";
                    break;
                case "BillingID":
                    retValue = "票據號碼";
                    break;
                case "DepName":
                    retValue = "部門名稱";
                    break;
                case "ChineseName":
                    retValue = "中文名稱";
                    break;
                case "RecordName":
                    retValue = "分錄名稱";
                    break;
                case "InvoiceNo":
                    retValue = "統一編號";
                    break;
                case "CustomerAttribName":
                    retValue = "客戶簡稱";
                    break;
                case "CustomerName":
                    retValue = "客戶名稱";
                    break;
                case "SupplierAttribName":
                    retValue = "廠商簡稱";
                    break;
                case "SupplierName":
                    retValue = "廠商名稱";
                    break;
                case "BankID":
                    retValue = "銀行編號";
                    break;
                case "AccountID":
                    retValue = "帳戶編號";
                    break;
                case "AccountNo":
                    retValue = "銀行帳號";
                    break;
                default:
                    retValue = strFieldName;
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Maps an upper-case SQL verb to its label; any other text, including lower-case verbs,
        /// yields null rather than the input.
        /// </summary>
        private string GetCHAction(string strAction)
        {
            string functionReturnValue = null;
            switch (strAction)
            {
                case "INSERT":
                    functionReturnValue = "新增";
                    break;
                case "DELETE":
                    functionReturnValue = "刪除";
                    break;
                case "UPDATE":
                    functionReturnValue = "修改";
                    break;
            }
            return functionReturnValue;
        }
    }
}
