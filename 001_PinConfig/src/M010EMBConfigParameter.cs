/*
 * Holds one peripheral's settings as a flat data object: a name, a Boolean enable flag, and a long
 * run of text fields. The text fields cover comparator, OSC, ECC, parity, lockup and PVD sources,
 * five external ports, eight timer outputs, interrupt and output options, and release conditions.
 * Each property reads and writes its own private field directly, with no checks, conversions or
 * links between fields, so any string, including null or empty, is stored as given and read back
 * unchanged. A new instance has every string null and En false until something assigns them.
 */
namespace PinConfig
{
    class M010EMBConfigParameter
    {
        /// <summary>
        /// Free text with no format or uniqueness check; it stays null until assigned, so any
        /// reader that formats or compares it has to allow for null.
        /// </summary>
        private string name;

        /// <summary>
        /// 外设名称
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// The only Boolean in the class. Every other setting is a string, so this is the one value
        /// that starts at a definite false rather than null.
        /// </summary>
        private bool en;

        /// <summary>
        /// 外设使能状态
        /// </summary>
        public bool En
        {
            get { return this.en; }
            set { this.en = value; }
        }

        /// <summary>
        /// Cmp1State to Cmp4State are four independent text fields. Setting one never changes the
        /// others or CmpReleaseCond, so each comparator's value must be assigned on its own.
        /// </summary>
        private string cmp1State;

        /// <summary>
        /// 比较器1状态
        /// </summary>
        public string Cmp1State
        {
            get { return this.cmp1State; }
            set { this.cmp1State = value; }
        }

        private string cmp2State;

        /// <summary>
        /// 比较器2状态
        /// </summary>
        public string Cmp2State
        {
            get { return this.cmp2State; }
            set { this.cmp2State = value; }
        }

        private string cmp3State;

        /// <summary>
        /// 比较器3状态
        /// </summary>
        public string Cmp3State
        {
            get { return this.cmp3State; }
            set { this.cmp3State = value; }
        }

        private string cmp4State;

        /// <summary>
        /// 比较器4状态
        /// </summary>
        public string Cmp4State
        {
            get { return this.cmp4State; }
            set { this.cmp4State = value; }
        }

        /// <summary>
        /// OscState, ECCState, ParityState, LockUpState and PvdState all use the same unchecked
        /// setter. The class restricts none of them to a set of values, so an unexpected code such
        /// as "9" is kept exactly as written.
        /// </summary>
        private string oscState;

        /// <summary>
        /// OSC状态
        /// </summary>
        public string OscState
        {
            get { return this.oscState; }
            set { this.oscState = value; }
        }

        private string eccState;

        /// <summary>
        /// ECC状态
        /// </summary>
        public string ECCState
        {
            get { return this.eccState; }
            set { this.eccState = value; }
        }

        private string parityState;

        /// <summary>
        /// PARITY状态
        /// </summary>
        public string ParityState
        {
            get { return this.parityState; }
            set { this.parityState = value; }
        }

        private string lockUpState;

        /// <summary>
        /// LOCKUP状态
        /// </summary>
        public string LockUpState
        {
            get { return this.lockUpState; }
            set { this.lockUpState = value; }
        }

        private string pvdState;

        /// <summary>
        /// PVD状态
        /// </summary>
        public string PvdState
        {
            get { return this.pvdState; }
            set { this.pvdState = value; }
        }

        /// <summary>
        /// Port1State, Port1Level, Port1FilterState and Port1FilterDiv start a block of four fields
        /// that repeats for ports 2 to 5, twenty fields in all. Each port's four values are stored
        /// separately from every other port's.
        /// </summary>
        private string port1State;

        /// <summary>
        /// Port1状态
        /// </summary>
        public string Port1State
        {
            get { return this.port1State; }
            set { this.port1State = value; }
        }

        private string port1Level;

        /// <summary>
        /// Port1电平
        /// </summary>
        public string Port1Level
        {
            get { return this.port1Level; }
            set { this.port1Level = value; }
        }

        /// <summary>
        /// Although it names an on/off choice, the filter state is text, not a bool. A value such
        /// as "1" has to be parsed by whatever reads it, and the setter accepts any string,
        /// including one that is neither an on nor an off code.
        /// </summary>
        private string port1FilterState;

        /// <summary>
        /// Port1是否使能滤波功能
        /// </summary>
        public string Port1FilterState
        {
            get { return this.port1FilterState; }
            set { this.port1FilterState = value; }
        }

        /// <summary>
        /// The sample time is kept per port, one field for each of the five ports. The consecutive
        /// sample count further down has just one field for all of them.
        /// </summary>
        private string port1FilterDiv;

        /// <summary>
        /// Port1滤波采样时间
        /// </summary>
        public string Port1FilterDiv
        {
            get { return this.port1FilterDiv; }
            set { this.port1FilterDiv = value; }
        }

        /// <summary>
        /// Port 2 repeats the port 1 layout field for field; ports 3, 4 and 5 below do the same.
        /// </summary>
        private string port2State;

        /// <summary>
        /// Port2状态
        /// </summary>
        public string Port2State
        {
            get { return this.port2State; }
            set { this.port2State = value; }
        }

        private string port2Level;

        /// <summary>
        /// Port2电平
        /// </summary>
        public string Port2Level
        {
            get { return this.port2Level; }
            set { this.port2Level = value; }
        }

        private string port2FilterState;

        /// <summary>
        /// Port2是否使能滤波功能
        /// </summary>
        public string Port2FilterState
        {
            get { return this.port2FilterState; }
            set { this.port2FilterState = value; }
        }

        private string port2FilterDiv;

        /// <summary>
        /// Port2滤波采样时间
        /// </summary>
        public string Port2FilterDiv
        {
            get { return this.port2FilterDiv; }
            set { this.port2FilterDiv = value; }
        }

        /// <summary>
        /// Third copy of the per-port block; it shares no storage with ports 1, 2, 4 or 5.
        /// </summary>
        private string port3State;

        /// <summary>
        /// Port3状态
        /// </summary>
        public string Port3State
        {
            get { return this.port3State; }
            set { this.port3State = value; }
        }

        private string port3Level;

        /// <summary>
        /// Port3电平
        /// </summary>
        public string Port3Level
        {
            get { return this.port3Level; }
            set { this.port3Level = value; }
        }

        private string port3FilterState;

        /// <summary>
        /// Port3是否使能滤波功能
        /// </summary>
        public string Port3FilterState
        {
            get { return this.port3FilterState; }
            set { this.port3FilterState = value; }
        }

        private string port3FilterDiv;

        /// <summary>
        /// Port3滤波采样时间
        /// </summary>
        public string Port3FilterDiv
        {
            get { return this.port3FilterDiv; }
            set { this.port3FilterDiv = value; }
        }

        /// <summary>
        /// Fourth copy of the per-port block, independent of the others.
        /// </summary>
        private string port4State;

        /// <summary>
        /// Port4状态
        /// </summary>
        public string Port4State
        {
            get { return this.port4State; }
            set { this.port4State = value; }
        }

        private string port4Level;

        /// <summary>
        /// Port4电平
        /// </summary>
        public string Port4Level
        {
            get { return this.port4Level; }
            set { this.port4Level = value; }
        }

        private string port4FilterState;

        /// <summary>
        /// Port4是否使能滤波功能
        /// </summary>
        public string Port4FilterState
        {
            get { return this.port4FilterState; }
            set { this.port4FilterState = value; }
        }

        private string port4FilterDiv;

        /// <summary>
        /// Port4滤波采样时间
        /// </summary>
        public string Port4FilterDiv
        {
            get { return this.port4FilterDiv; }
            set { this.port4FilterDiv = value; }
        }

        /// <summary>
        /// Fifth and last per-port block; after it the fields stop being numbered by port.
        /// </summary>
        private string port5State;

        /// <summary>
        /// Port5状态
        /// </summary>
        public string Port5State
        {
            get { return this.port5State; }
            set { this.port5State = value; }
        }

        private string port5Level;

        /// <summary>
        /// Port5电平
        /// </summary>
        public string Port5Level
        {
            get { return this.port5Level; }
            set { this.port5Level = value; }
        }

        private string port5FilterState;

        /// <summary>
        /// Port5是否使能滤波功能
        /// </summary>
        public string Port5FilterState
        {
            get { return this.port5FilterState; }
            set { this.port5FilterState = value; }
        }

        private string port5FilterDiv;

        /// <summary>
        /// Port5滤波采样时间
        /// </summary>
        public string Port5FilterDiv
        {
            get { return this.port5FilterDiv; }
            set { this.port5FilterDiv = value; }
        }

        /// <summary>
        /// There is no per-port variant of this count. Ports 1 to 5 each have their own FilterDiv,
        /// but this class keeps only this one PortFilterCount value.
        /// </summary>
        private string portFilterCount;

        /// <summary>
        /// 滤波连续采样个数
        /// </summary>
        public string PortFilterCount
        {
            get { return this.portFilterCount; }
            set { this.portFilterCount = value; }
        }

        /// <summary>
        /// Eight timer outputs follow, each as a State and Level pair. Three carry suffixes in
        /// their names (614u, 624v, 634w) and five (64 to 68) do not; otherwise the pairs are
        /// identical plain fields.
        /// </summary>
        private string tmr614uState;

        /// <summary>
        /// TMR61-14U状态
        /// </summary>
        public string Tmr614uState
        {
            get { return this.tmr614uState; }
            set { this.tmr614uState = value; }
        }

        private string tmr614uLevel;

        /// <summary>
        /// TMR61-14U电平
        /// </summary>
        public string Tmr614uLevel
        {
            get { return this.tmr614uLevel; }
            set { this.tmr614uLevel = value; }
        }

        /// <summary>
        /// Second timer pair; its State and Level are set and read independently, just as in the
        /// first pair.
        /// </summary>
        private string tmr624vState;

        /// <summary>
        /// TMR62-24V状态
        /// </summary>
        public string Tmr624vState
        {
            get { return this.tmr624vState; }
            set { this.tmr624vState = value; }
        }

        private string tmr624vLevel;

        /// <summary>
        /// TMR62-24V电平
        /// </summary>
        public string Tmr624vLevel
        {
            get { return this.tmr624vLevel; }
            set { this.tmr624vLevel = value; }
        }

        private string tmr634wState;

        /// <summary>
        /// TMR63-34W状态
        /// </summary>
        public string Tmr634wState
        {
            get { return this.tmr634wState; }
            set { this.tmr634wState = value; }
        }

        private string tmr634wLevel;

        /// <summary>
        /// TMR63-34W电平
        /// </summary>
        public string Tmr634wLevel
        {
            get { return this.tmr634wLevel; }
            set { this.tmr634wLevel = value; }
        }

        /// <summary>
        /// First of the five timer pairs without a suffix; these continue through Tmr68 in the same
        /// State-then-Level order.
        /// </summary>
        private string tmr64State;

        /// <summary>
        /// TMR64状态
        /// </summary>
        public string Tmr64State
        {
            get { return this.tmr64State; }
            set { this.tmr64State = value; }
        }

        private string tmr64Level;

        /// <summary>
        /// TMR64电平
        /// </summary>
        public string Tmr64Level
        {
            get { return this.tmr64Level; }
            set { this.tmr64Level = value; }
        }

        private string tmr65State;

        /// <summary>
        /// TMR65状态
        /// </summary>
        public string Tmr65State
        {
            get { return this.tmr65State; }
            set { this.tmr65State = value; }
        }

        private string tmr65Level;

        /// <summary>
        /// TMR65电平
        /// </summary>
        public string Tmr65Level
        {
            get { return this.tmr65Level; }
            set { this.tmr65Level = value; }
        }

        private string tmr66State;

        /// <summary>
        /// TMR66状态
        /// </summary>
        public string Tmr66State
        {
            get { return this.tmr66State; }
            set { this.tmr66State = value; }
        }

        private string tmr66Level;

        /// <summary>
        /// TMR66电平
        /// </summary>
        public string Tmr66Level
        {
            get { return this.tmr66Level; }
            set { this.tmr66Level = value; }
        }

        private string tmr67State;

        /// <summary>
        /// TMR67状态
        /// </summary>
        public string Tmr67State
        {
            get { return this.tmr67State; }
            set { this.tmr67State = value; }
        }

        private string tmr67Level;

        /// <summary>
        /// TMR67电平
        /// </summary>
        public string Tmr67Level
        {
            get { return this.tmr67Level; }
            set { this.tmr67Level = value; }
        }

        private string tmr68State;

        /// <summary>
        /// TMR68状态
        /// </summary>
        public string Tmr68State
        {
            get { return this.tmr68State; }
            set { this.tmr68State = value; }
        }

        private string tmr68Level;

        /// <summary>
        /// TMR68电平
        /// </summary>
        public string Tmr68Level
        {
            get { return this.tmr68Level; }
            set { this.tmr68Level = value; }
        }

        /// <summary>
        /// Stored as text, and this class gives no list of allowed interrupt vector values.
        /// </summary>
        private string intType;

        /// <summary>
        /// 中断向量类型
        /// </summary>
        public string IntType
        {
            get { return this.intType; }
            set { this.intType = value; }
        }

        /// <summary>
        /// Kept as a string like the other options, so a null or empty value is accepted and read
        /// back unchanged.
        /// </summary>
        private string soe;

        /// <summary>
        /// 异常输出
        /// </summary>
        public string SOE
        {
            get { return this.soe; }
            set { this.soe = value; }
        }

        /// <summary>
        /// The two modes are held as the strings "0" and "1", but the setter rejects nothing. A
        /// value such as "2" is stored without complaint and only shows up when the text is
        /// interpreted.
        /// </summary>
        private string oscReleaseCond;

        /// <summary>
        /// OSC释放条件 0黑名单模式 1白名单模式
        /// </summary>
        public string OscReleaseCond
        {
            get { return this.oscReleaseCond; }
            set { this.oscReleaseCond = value; }
        }

        /// <summary>
        /// This property and the five port release conditions below have no summary. They follow
        /// the same pattern, storing unchecked text, with one condition for each port from 1 to 5
        /// and this one for the comparators together.
        /// </summary>
        private string cmpReleaseCond;

        public string CmpReleaseCond
        {
            get { return this.cmpReleaseCond; }
            set { this.cmpReleaseCond = value; }
        }

        /// <summary>
        /// Release condition for port 1 only. Setting it leaves Port1State and the other port 1
        /// fields unchanged.
        /// </summary>
        private string port1ReleaseCond;

        public string Port1ReleaseCond
        {
            get { return this.port1ReleaseCond; }
            set { this.port1ReleaseCond = value; }
        }

        private string port2ReleaseCond;

        public string Port2ReleaseCond
        {
            get { return this.port2ReleaseCond; }
            set { this.port2ReleaseCond = value; }
        }

        private string port3ReleaseCond;

        public string Port3ReleaseCond
        {
            get { return this.port3ReleaseCond; }
            set { this.port3ReleaseCond = value; }
        }

        private string port4ReleaseCond;

        public string Port4ReleaseCond
        {
            get { return this.port4ReleaseCond; }
            set { this.port4ReleaseCond = value; }
        }

        private string port5ReleaseCond;

        public string Port5ReleaseCond
        {
            get { return this.port5ReleaseCond; }
            set { this.port5ReleaseCond = value; }
        }

        /// <summary>
        /// Three codes are described, "0" to "2". Nothing here enforces that range, and the value
        /// does not depend on any other release condition.
        /// </summary>
        private string pwmReleaseCond;

        /// <summary>
        /// PWM释放边沿条件: 0上升沿 1下降沿 2双边沿
        /// </summary>
        public string PwmReleaseCond
        {
            get { return this.pwmReleaseCond; }
            set { this.pwmReleaseCond = value; }
        }

        /// <summary>
        /// The last field. It is separate from the per-source release conditions above and, like
        /// them, is stored as unchecked text.
        /// </summary>
        private string releaseEvt;

        /// <summary>
        /// 释放事件
        /// </summary>
        public string ReleaseEvt
        {
            get { return this.releaseEvt; }
            set { this.releaseEvt = value; }
        }
    }
}
