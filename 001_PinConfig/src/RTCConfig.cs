/*
 * Holds RTC settings as plain data: clock source, hour format, event period, clock compensation,
 * an alarm time, an initial date and time, 1 Hz output, interrupt vector, five Boolean switches,
 * and per-channel intrusion settings. RTCConfig owns a list of RTCIntruConfig objects through
 * IntruConfigs, which is null until a list is assigned. Every property wraps its own field
 * directly with no validation or conversion. Dates, times and codes stay as text, and combinations
 * such as a day that does not fit the month are stored as given.
 */
using System.Collections.Generic;

namespace PinConfig
{
    /// <summary>
    /// Only ClockCompen, IniEn, AlarmEn, RtcEn and IntruEn are bools and start false; every other
    /// field starts null.
    /// </summary>
    class RTCConfig
    {
        private string clockSrc;

        /// <summary>
        /// 时钟源 0 BAK_LSE 1 BAK_LSI
        /// </summary>
        public string ClockSrc
        {
            get { return this.clockSrc; }
            set { this.clockSrc = value; }
        }

        /// <summary>
        /// Stored separately from the AM/PM fields below. Nothing here keeps AlarmAmpm or IniAmpm
        /// consistent with the chosen hour mode.
        /// </summary>
        private string hourFormat;

        /// <summary>
        /// 小时模式 0 二十四小时模式 1 十二小时模式
        /// </summary>
        public string HourFormat
        {
            get { return this.hourFormat; }
            set { this.hourFormat = value; }
        }

        private string intPeriodType;

        /// <summary>
        /// 事件触发周期 0 一个小时 1 一天
        /// </summary>
        public string IntPeriodType
        {
            get { return this.intPeriodType; }
            set { this.intPeriodType = value; }
        }

        /// <summary>
        /// The switch is a bool, while the value and mode it goes with are strings. CompenValue and
        /// CompenMode keep their contents whether this is true or false.
        /// </summary>
        private bool clockCompen;

        /// <summary>
        /// 时钟偏差调节
        /// </summary>
        public bool ClockCompen
        {
            get { return this.clockCompen; }
            set { this.clockCompen = value; }
        }

        /// <summary>
        /// The documented range 0~0x1FF, that is 0 to 511, is not checked. Text such as "0x200" or
        /// "512" is stored as given, and the class does not define whether the text is hex or
        /// decimal.
        /// </summary>
        private string compenValue;

        /// <summary>
        /// 时钟偏差调节校准值 0~0x1FF
        /// </summary>
        public string CompenValue
        {
            get { return this.compenValue; }
            set { this.compenValue = value; }
        }

        private string compenMode;

        /// <summary>
        /// 时钟偏差调节模式 0 秒前调节 1 秒后调节
        /// </summary>
        public string CompenMode
        {
            get { return this.compenMode; }
            set { this.compenMode = value; }
        }

        /// <summary>
        /// AlarmHour, AlarmMinute, AlarmWeekday and AlarmAmpm are separate strings. They are kept
        /// whether AlarmEn is true or false, and no range such as 0-23 for the hour is applied.
        /// </summary>
        private string alarmHour;

        /// <summary>
        /// 报警的小时值
        /// </summary>
        public string AlarmHour
        {
            get { return this.alarmHour; }
            set { this.alarmHour = value; }
        }

        private string alarmMinute;

        /// <summary>
        /// 报警的分钟值
        /// </summary>
        public string AlarmMinute
        {
            get { return this.alarmMinute; }
            set { this.alarmMinute = value; }
        }

        private string alarmWeekday;

        /// <summary>
        /// 报警的周值
        /// </summary>
        public string AlarmWeekday
        {
            get { return this.alarmWeekday; }
            set { this.alarmWeekday = value; }
        }

        private string alarmAmpm;

        /// <summary>
        /// 报警的上午下午
        /// </summary>
        public string AlarmAmpm
        {
            get { return this.alarmAmpm; }
            set { this.alarmAmpm = value; }
        }

        /// <summary>
        /// Seven date and time parts plus AM/PM, each its own string. There is no check that, for
        /// example, IniDay "31" fits IniMonth "2", or that IniWeekDay matches the date.
        /// </summary>
        private string iniYear;

        /// <summary>
        /// 初值的年
        /// </summary>
        public string IniYear
        {
            get { return this.iniYear; }
            set { this.iniYear = value; }
        }

        private string iniMonth;

        /// <summary>
        /// 初值的月
        /// </summary>
        public string IniMonth
        {
            get { return this.iniMonth; }
            set { this.iniMonth = value; }
        }

        private string iniDay;

        /// <summary>
        /// 初值的日
        /// </summary>
        public string IniDay
        {
            get { return this.iniDay; }
            set { this.iniDay = value; }
        }

        private string iniWeekDay;

        /// <summary>
        /// 初值的周值
        /// </summary>
        public string IniWeekDay
        {
            get { return this.iniWeekDay; }
            set { this.iniWeekDay = value; }
        }

        private string iniHour;

        /// <summary>
        /// 初值的小时值
        /// </summary>
        public string IniHour
        {
            get { return this.iniHour; }
            set { this.iniHour = value; }
        }

        private string iniMinute;

        /// <summary>
        /// 初值的分钟值
        /// </summary>
        public string IniMinute
        {
            get { return this.iniMinute; }
            set { this.iniMinute = value; }
        }

        private string iniSecond;

        /// <summary>
        /// 初值的秒值
        /// </summary>
        public string IniSecond
        {
            get { return this.iniSecond; }
            set { this.iniSecond = value; }
        }

        private string iniAmpm;

        /// <summary>
        /// 初值的上午下午
        /// </summary>
        public string IniAmpm
        {
            get { return this.iniAmpm; }
            set { this.iniAmpm = value; }
        }

        private string oneHzOut;

        /// <summary>
        /// 1Hz输出
        /// </summary>
        public string OneHzOut
        {
            get { return this.oneHzOut; }
            set { this.oneHzOut = value; }
        }

        private string intType;

        /// <summary>
        /// 中断向量
        /// </summary>
        public string IntType
        {
            get { return this.intType; }
            set { this.intType = value; }
        }

        /// <summary>
        /// Setting this false leaves the Ini values in place; they are not cleared.
        /// </summary>
        private bool iniEn;

        /// <summary>
        /// 初值使能
        /// </summary>
        public bool IniEn
        {
            get { return this.iniEn; }
            set { this.iniEn = value; }
        }

        private bool alarmEn;

        /// <summary>
        /// 报警使能
        /// </summary>
        public bool AlarmEn
        {
            get { return this.alarmEn; }
            set { this.alarmEn = value; }
        }

        private bool rtcEn;

        /// <summary>
        /// RTC使能
        /// </summary>
        public bool RtcEn
        {
            get { return this.rtcEn; }
            set { this.rtcEn = value; }
        }

        private bool intruEn;

        /// <summary>
        /// 入侵检测使能
        /// </summary>
        public bool IntruEn
        {
            get { return this.intruEn; }
            set { this.intruEn = value; }
        }

        /// <summary>
        /// Null on a new object, so code that iterates it must handle null first. The list may hold
        /// any number of entries, and nothing prevents two entries with the same Ch.
        /// </summary>
        private List<RTCIntruConfig> intruConfigs;

        /// <summary>
        /// 入侵检测配置
        /// </summary>
        public List<RTCIntruConfig> IntruConfigs
        {
            get { return this.intruConfigs; }
            set { this.intruConfigs = value; }
        }
    }

    /// <summary>
    /// One intrusion channel's settings. Only En is a bool; the rest are strings, including IntEn,
    /// which is text unlike En.
    /// </summary>
    class RTCIntruConfig
    {
        /// <summary>
        /// Channel identifier as text, with no check against a fixed channel count.
        /// </summary>
        private string ch;

        /// <summary>
        /// 通道
        /// </summary>
        public string Ch
        {
            get { return this.ch; }
            set { this.ch = value; }
        }

        private bool en;

        /// <summary>
        /// 使能
        /// </summary>
        public bool En
        {
            get { return this.en; }
            set { this.en = value; }
        }

        private string timestamp;

        /// <summary>
        /// 入侵时间戳
        /// </summary>
        public string Timestamp
        {
            get { return this.timestamp; }
            set { this.timestamp = value; }
        }

        private string resetBackupReg;

        /// <summary>
        /// 复位备份寄存器
        /// </summary>
        public string ResetBackupReg
        {
            get { return this.resetBackupReg; }
            set { this.resetBackupReg = value; }
        }

        /// <summary>
        /// One string holds both the filter clock and the count named in its summary. This class
        /// neither splits nor parses it.
        /// </summary>
        private string filter;

        /// <summary>
        /// 滤波时钟和滤波次数
        /// </summary>
        public string Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }

        private string triggerEdge;

        /// <summary>
        /// 触发边沿
        /// </summary>
        public string TriggerEdge
        {
            get { return this.triggerEdge; }
            set { this.triggerEdge = value; }
        }

        /// <summary>
        /// A string, not a bool like En, so its on and off values are whatever text the writer
        /// uses.
        /// </summary>
        private string intEn;

        /// <summary>
        /// 中断使能
        /// </summary>
        public string IntEn
        {
            get { return this.intEn; }
            set { this.intEn = value; }
        }
    }
}
