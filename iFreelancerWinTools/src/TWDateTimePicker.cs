using System;
using System.Globalization;
using System.Windows.Forms;

namespace iFreelancerWinTools
{
    /// <summary>
    /// 民國日期選擇器: a DateTimePicker that shows the date with the Republic-of-China year
    /// (西元年 - 1911), e.g. 2024/11/19 as 113/11/19, or the time of day.
    /// </summary>
    public class TWDateTimePicker : DateTimePicker
    {
        public enum enumShowMode
        {
            /// <summary>民國日期 yyy/MM/dd</summary>
            Date,
            /// <summary>時間 HH:mm:ss</summary>
            Time,
            /// <summary>精簡時間 HH:mm</summary>
            TimeShort
        }

        private enumShowMode showMode = enumShowMode.Date;

        public TWDateTimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            UpdateFormat();
        }

        public enumShowMode ShowMode
        {
            get { return showMode; }
            set
            {
                showMode = value;
                ShowUpDown = value != enumShowMode.Date;
                UpdateFormat();
            }
        }

        /// <summary>
        /// The text shown for Value in the current mode. It always follows Value: the designers
        /// store the text of the day they were saved, and that text is not applied.
        /// </summary>
        public string ShowText
        {
            get
            {
                switch (showMode)
                {
                    case enumShowMode.Time:
                        return Value.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                    case enumShowMode.TimeShort:
                        return Value.ToString("HH:mm", CultureInfo.InvariantCulture);
                    default:
                        return (Value.Year - 1911).ToString(CultureInfo.InvariantCulture) + Value.ToString("/MM/dd", CultureInfo.InvariantCulture);
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Setting the text sets Value from a date string such as "2024/11/19", as the framework's
        /// picker does on Windows (Mono's reads the text back in the custom format only).
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set { Value = string.IsNullOrEmpty(value) ? DateTime.Now : DateTime.Parse(value, CultureInfo.CurrentCulture); }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            UpdateFormat();
            base.OnValueChanged(eventargs);
        }

        /// <summary>The ROC year is not a .NET format, so the year goes into the format as a literal.</summary>
        private void UpdateFormat()
        {
            switch (showMode)
            {
                case enumShowMode.Time:
                    CustomFormat = "HH:mm:ss";
                    break;
                case enumShowMode.TimeShort:
                    CustomFormat = "HH:mm";
                    break;
                default:
                    CustomFormat = "'" + (Value.Year - 1911).ToString(CultureInfo.InvariantCulture) + "'/MM/dd";
                    break;
            }
        }
    }
}
