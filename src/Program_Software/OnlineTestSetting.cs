/*
 * Holds one online test condition: a duration as a value plus unit, a voltage, a current and an
 * index. Derived read-only properties give the duration as display text and in seconds.
 */
using System;

// 紀錄 Online Time 的測試條件
//

namespace Program_Software
{
    public class OnlineTestSetting
    {
        private double timeValue;

        public double TimeValue
        {
            get { return this.timeValue; }
            set { this.timeValue = value; }
        }
        private string timeUnit;

        public string TimeUnit
        {
            get { return this.timeUnit; }
            set { this.timeUnit = value; }
        }

        /// <summary>
        /// The value and unit are joined with no space, so 1.5 and "min" give "1.5min".
        /// </summary>
        public string TimeIntegrate
        {
            get { return this.TimeValue.ToString() + this.TimeUnit; }
        }

        /// <summary>
        /// For example, 2 with "hr" gives 7200. Only the exact lowercase strings hr, min and sec
        /// are recognised; any other unit, including null, yields 0.
        /// </summary>
        public double RunSeconde
        {
            get
            {
                if (this.TimeUnit == "hr") return this.TimeValue * 3600.0;
                else if (this.TimeUnit == "min")
                    return this.TimeValue * 60.0;
                else if (this.TimeUnit == "sec")
                    return this.TimeValue;
                else return 0.0;
            }
        }

        private int index;

        public int Index
        {
            get { return this.index; }
            set { this.index = value; }
        }

        private double volt;

        public double Volt
        {
            get { return this.volt; }
            set { this.volt = value; }
        }

        private double curr;

        public double Curr
        {
            get { return this.curr; }
            set { this.curr = value; }
        }
    }
}
