using System.Collections.Generic;

namespace ACCVOU.TrunVouSourceForm
{
    /// <summary>
    /// 一個金額欄位的加總: the sum of the checked source documents' amounts for one column and the
    /// documents that gave a non-zero amount (BillList; for prepayments also split by side).
    /// </summary>
    public class VouAmountItem
    {
        public decimal Value { get; private set; }
        public List<string> BillList { get; } = new List<string>();
        public List<string> DBillList { get; } = new List<string>();
        public List<string> CBillList { get; } = new List<string>();

        public void Add(decimal value, string billId)
        {
            Value += value;
            if (value != 0 && !BillList.Contains(billId))
                BillList.Add(billId);
        }

        public void Add(decimal value, bool isD, string billId)
        {
            Add(value, billId);
            List<string> sideList = isD ? DBillList : CBillList;
            if (value != 0 && !sideList.Contains(billId))
                sideList.Add(billId);
        }
    }
}
