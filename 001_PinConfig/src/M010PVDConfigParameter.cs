/*
 * Holds one PVD peripheral's settings: a name, a Boolean enable flag, and six text fields for
 * compare output, exception output, VDD input filter, filter clock, threshold voltage and trigger
 * edge. Each property wraps its field directly with no checks, so values such as ThresholdVoltage
 * stay as unparsed text and start out null.
 */
namespace PinConfig
{
    class M010PVDConfigParameter
    {
        private string name;

        /// <summary>
        /// 外设名称
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private bool en;

        /// <summary>
        /// 外设使能状态
        /// </summary>
        public bool En
        {
            get { return this.en; }
            set { this.en = value; }
        }

        private string compareOutputState;

        /// <summary>
        /// 比较输出
        /// </summary>
        public string CompareOutputState
        {
            get { return this.compareOutputState; }
            set { this.compareOutputState = value; }
        }

        private string exceptionType;

        /// <summary>
        /// 异常输出
        /// </summary>
        public string ExceptionType
        {
            get { return this.exceptionType; }
            set { this.exceptionType = value; }
        }

        /// <summary>
        /// Filter and FilterClock are independent fields; setting one never changes the other.
        /// </summary>
        private string filter;

        /// <summary>
        /// VDD输入滤波
        /// </summary>
        public string Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }

        private string filterClock;

        /// <summary>
        /// VDD输入滤波时钟
        /// </summary>
        public string FilterClock
        {
            get { return this.filterClock; }
            set { this.filterClock = value; }
        }

        /// <summary>
        /// Text with no unit or range check; any conversion to a number happens outside this class.
        /// </summary>
        private string thresholdVoltage;

        /// <summary>
        /// 阈值电压
        /// </summary>
        public string ThresholdVoltage
        {
            get { return this.thresholdVoltage; }
            set { this.thresholdVoltage = value; }
        }

        private string triggerEdge;

        /// <summary>
        /// 动作沿
        /// </summary>
        public string TriggerEdge
        {
            get { return this.triggerEdge; }
            set { this.triggerEdge = value; }
        }
    }
}
