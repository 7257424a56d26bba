/*
 * Turns an error number and message into the text shown to the user, mapping known table and
 * column names to display labels. ShowErrorMsgBox only returns the text built by ErrorProcess and
 * shows nothing itself. For 547 and 515 the table or column name is cut out of the message by
 * searching for fixed markers. Other numbers either get a fixed message or pass through unchanged.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace ACCDAL.ProcessDAL
{
    public class ErrorCatch
    {
        //傳回錯誤訊息
        public string ShowErrorMsgBox(int ErrNumber, string ErrMessage)
        {
            string sRes;
            sRes = ErrorProcess(ErrNumber, ErrMessage);
            return sRes;
        }

        private string ErrorProcess(int ErrNumber, string ErrMessage)
        {
            int i, j;
            string k, a;
            StringBuilder buf = new StringBuilder();

            switch (ErrNumber)
            {
                // The table name starts five characters after the 資料表 marker, skipping its three
                // characters plus two more, so 資料表 'QCF220' yields QCF220, shown as 人員基本資料檔. The
                // column name is cut the same way eight characters after column, six letters plus
                // two, so column 'PID' gives PID and the label 人員編號. Each name ends at the next
                // single quote.
                case 547: //  The DELETE statement conflicted
                          // The UPDATE statement conflicted

                    i = ErrMessage.IndexOf("資料表") + 5;
                    j = ErrMessage.IndexOf("'", i);
                    k = FormatTableName(ErrMessage.Substring(i, j - i));

                    i = ErrMessage.IndexOf("column") + 8;
                    j = ErrMessage.IndexOf("'", i);
                    a = GetCHFieldName(ErrMessage.Substring(i, j - i));

                    buf.Append("儲存失敗！因為【" + k + "】裡有");
                    buf.Append("這個" + a + "的資料！");
                    break;
                // The column name follows the 資料行 marker with the same five-character offset, so
                // 資料行 'QTY' gives the label 數量.
                case 515:  //  Cannot insert the value NULL into the
                           //  column, table; column does not allow nulls.
                           // INSERT
                           //   fails.The statement has been terminated.
                    i = ErrMessage.IndexOf("資料行") + 5;
                    j = ErrMessage.IndexOf("'", i);
                    a = GetCHFieldName(ErrMessage.Substring(i, j - i));

                    buf.Append("存取失敗！因為【" + a + "】輸入錯誤！");
                    break;
                // Any message for this number is replaced by the fixed duplicate-key text.
                case 2627:    //  UPDATE statement conflicted with COLUMN UNIQUE constraint 
                    buf.Append("索引重覆！請重新輸入！");
                    break;
                // Numbers without a case pass the original message through unchanged.
                default:
                    buf.Append(ErrMessage);
                    break;
            }
            return buf.ToString();
        }

        /// <summary>
        /// Case-sensitive: PersonID and PID share one label, and any unlisted name, including a
        /// different capitalisation, comes back unchanged.
        /// </summary>
        public string GetCHFieldName(string strFieldName)
        {
            string strTemp;
            switch (strFieldName)
            {
                case "PersonID":
                case "PID":
                    strTemp = "人員編號";
                    break;
                case "CategoryNo1":
                    strTemp = "關係大類";
                    break;
                case "CategoryNo2":
                    strTemp = "關係小類";
                    break;
                case "RelationID":
                    strTemp = "關係編號";
                    break;
                case "LevelNo":
                    strTemp = "關係等級";
                    break;
                case "EduNo":
                    strTemp = "學歷編號";
                    break;
                case "IndustryName":
                    strTemp = "行業編號";
                    break;
                case "VisitNo":
                    strTemp = "拜訪性質";
                    break;
                case "RiteNo":
                    strTemp = "禮儀性質";
                    break;
                case "ProductName":
                    strTemp = "商品編號";
                    break;
                case "QTY":
                    strTemp = "數量";
                    break;
                case "Price":
                    strTemp = "單價";
                    break;
                case "AMT":
                    strTemp = "金額";
                    break;
                case "RemindNo":
                    strTemp = "提醒編號";
                    break;
                default:
                    strTemp = strFieldName;
                    break;
            }
            return strTemp;
        }

        /// <summary>
        /// Compares in upper case, so qcf220 also matches, but an unlisted name is returned with
        /// its original casing. QCF140 and QCF150 map to the same label.
        /// </summary>
        private string FormatTableName(string strTableName)
        {
            string strTemp = strTableName;
            switch (strTableName.ToUpper())
            {
                case "QCF100":
                    strTemp = "關係種類";
                    break;
                case "QCF110":
                    strTemp = "關係大類";
                    break;
                case "QCF120":
                    strTemp = "關係小類";
                    break;
                case "QCF130":
                    strTemp = "關係等級";
                    break;
                case "QCF140":
                    strTemp = "行業建檔";
                    break;
                case "QCF150":
                    strTemp = "行業建檔";
                    break;
                case "QCF200":
                    strTemp = "拜訪性質建檔";
                    break;
                case "QCF210":
                    strTemp = "禮儀性質建檔";
                    break;
                case "QCF220":
                    strTemp = "人員基本資料檔";
                    break;
                case "QCF240":
                case "QCF241":
                    strTemp = "人際拜訪檔";
                    break;
                case "QCF260":
                    strTemp = "我的婚喪喜慶檔";
                    break;
                case "QCF270":
                    strTemp = "禮金支出紀錄";
                    break;
            }
            return strTemp;
        }

        /// <summary>
        /// Exact, case-sensitive match on INSERT, DELETE or UPDATE; anything else gives an empty
        /// string.
        /// </summary>
        private string GetCHAction(string strAction)
        {
            string strTemp = "";
            switch (strAction)
            {
                case "INSERT":
                    strTemp = "新增";
                    break;
                case "DELETE":
                    strTemp = "刪除";
                    break;
                case "UPDATE":
                    strTemp = "更新";
                    break;
            }
            return strTemp;
        }
    }
}
