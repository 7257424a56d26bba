/*
 * Models an accounting voucher as a list of line entries, each holding either a debit or a credit
 * amount. A Record is filled through its amount setters and Add, which looks up display names for
 * an item and a department. A Voucher collects records through AddRecord and keeps running debit
 * and credit totals, and RemoveLastRecord undoes entries from the end.
 */
using com.jalroNex.IFComponents.IFMessageBox;
using System;
using System.Collections.Generic;

namespace ACCVOU.Voucherelf
{
    public class Record
    {
        private decimal _dvalue, _cvalue;
        private string _note;

        private ACCDAL.ProcessDAL.GetData objGetData = new ACCDAL.ProcessDAL.GetData();

        public Record()
        {
            _dvalue = 0;
            _cvalue = 0;
        }

        public decimal Debit
        {
            get
            {
                return _dvalue;
            }
            set
            {
                // Zero is always accepted, so a side can be cleared first: Credit = 5 then Debit =
                // 3 throws, but Credit = 0 then Debit = 3 succeeds.
                if (value != 0 && _cvalue != 0)
                {
                    throw new InvalidOperationException("分錄已指定貸方金額，不可以再指定借方金額");
                }
                _dvalue = value;
            }
        }

        public decimal Credit
        {
            get
            {
                return _cvalue;
            }
            set
            {
                if (value != 0 && _dvalue != 0)
                {
                    throw new InvalidOperationException("分錄已指定借方金額，不可以再指定貸方金額");
                }
                _cvalue = value;
            }
        }

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        public string ItemID { get; set; }

        public string ItemChineseName { get; set; }

        public string DepNo { get; set; }

        public string DepName { get; set; }

        /// <summary>
        /// Codes are stored before each lookup, so if a lookup throws, the fields set earlier keep
        /// their new values.
        /// </summary>
        public void Add(string itemID, string depNo)
        {
            try
            {
                ItemID = itemID;
                ItemChineseName = objGetData.GetItemValue_ItemChinesename(itemID);
                DepNo = depNo;
                DepName = objGetData.GetDepName(depNo);
            }
            catch (Exception ex)
            {
                // The error is shown to the user and swallowed, so callers cannot tell from the
                // return that the lookup failed.
                IFMessage.Show("選擇科目錯誤:" + Environment.NewLine + ex.Message, "訊息", IFMessageBoxButtons.OK, IFMessageBoxIcon.Error);
            }
        }
    }

    class Voucher
    {
        private List<Record> _records;

        private decimal _dValueSum, _cValueSum;

        private decimal _currRate;

        private string _currName;

        private string _note;

        private DateTime _date;

        public Voucher()
        {
            _records = new List<Record>();
            _dValueSum = 0;
            _cValueSum = 0;
        }

        public DateTime Date
        {
            get
            {
                return this._date;
            }
            set
            {
                _date = value;
            }
        }

        public decimal currRate
        {
            get
            {
                return _currRate;
            }
            set
            {
                _currRate = value;
            }
        }

        public string currName
        {
            get
            {
                return _currName;
            }
            set
            {
                _currName = value;
            }
        }

        public string Note
        {
            get
            {
                return _note;
            }
            set
            {
                _note = value;
            }
        }

        public decimal Debit
        {
            get { return _dValueSum; }
        }

        public decimal Credit
        {
            get { return _cValueSum; }
        }

        public List<Record> Records
        {
            get
            {
                return _records;
            }
        }

        public string LastErrorMessage { get; set; }

        public void AddRecord(Record record)
        {
            _records.Add(record);
            // Totals take the record's amounts at the moment it is added; later changes to that
            // record, or records put straight into Records, are not reflected.
            _dValueSum += record.Debit;
            _cValueSum += record.Credit;
        }

        public void RemoveLastRecord(int count)
        {
            // Entries are removed newest first; if count exceeds the number of records, indexing
            // at -1 throws after the earlier removals and subtractions have already taken effect.
            for (int i = 0; i < count; i++)
            {
                _dValueSum -= _records[_records.Count - 1].Debit;
                _cValueSum -= _records[_records.Count - 1].Credit;
                _records.RemoveAt(_records.Count - 1);
            }
        }
    }
}
