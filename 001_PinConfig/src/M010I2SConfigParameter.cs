/*
 * Holds one I2S peripheral's settings as a flat data object: a name and a Boolean enable, then
 * mode, clock source, audio frequency, protocol, widths, FIFO thresholds, function and interrupt
 * options, all stored as strings. Every property reads and writes its own private field directly
 * with no validation or cross-checks. For example, DataWidth may be set larger than ChWidth and
 * the object keeps both as given. A new instance starts with null strings and En false.
 */
namespace PinConfig
{
    class M010I2SConfigParameter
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

        /// <summary>
        /// The two documented codes are the text "0" and "1"; any other string is accepted as well.
        /// </summary>
        private string mode;

        /// <summary>
        /// 模式 0：主机 1：从机
        /// </summary>
        public string Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        private string clkSrc;

        /// <summary>
        /// 时钟源
        /// </summary>
        public string ClkSrc
        {
            get { return this.clkSrc; }
            set { this.clkSrc = value; }
        }

        private string audioFreq;

        /// <summary>
        /// 音频频率
        /// </summary>
        public string AudioFreq
        {
            get { return this.audioFreq; }
            set { this.audioFreq = value; }
        }

        /// <summary>
        /// An output enable kept as text rather than a bool, so its on and off values are whatever
        /// strings the writer chose.
        /// </summary>
        private string mckOE;

        /// <summary>
        /// 主时钟输出使能
        /// </summary>
        public string MckOE
        {
            get { return this.mckOE; }
            set { this.mckOE = value; }
        }

        /// <summary>
        /// Four codes are documented, "0" to "3". The setter does not check the value against them.
        /// </summary>
        private string protocol;

        /// <summary>
        /// 标准 0：飞利浦标准 1：MSB对齐标准 2：LSB对齐标准 3：PCM
        /// </summary>
        public string Protocol
        {
            get { return this.protocol; }
            set { this.protocol = value; }
        }

        private string transMode;

        /// <summary>
        /// 传输数据模式
        /// </summary>
        public string TransMode
        {
            get { return this.transMode; }
            set { this.transMode = value; }
        }

        private string chWidth;

        /// <summary>
        /// 通道长度
        /// </summary>
        public string ChWidth
        {
            get { return this.chWidth; }
            set { this.chWidth = value; }
        }

        private string dataWidth;

        /// <summary>
        /// 数据长度
        /// </summary>
        public string DataWidth
        {
            get { return this.dataWidth; }
            set { this.dataWidth = value; }
        }

        /// <summary>
        /// The transmit and receive thresholds are separate fields. A value is not checked against
        /// any FIFO depth, because none is defined here.
        /// </summary>
        private string transFIFOLvl;

        /// <summary>
        /// 发送FIFO中断阈值
        /// </summary>
        public string TransFIFOLvl
        {
            get { return this.transFIFOLvl; }
            set { this.transFIFOLvl = value; }
        }

        private string receiveFIFOLvl;

        /// <summary>
        /// 接收FIFO中断阈值
        /// </summary>
        public string ReceiveFIFOLvl
        {
            get { return this.receiveFIFOLvl; }
            set { this.receiveFIFOLvl = value; }
        }

        /// <summary>
        /// Three codes are documented, "0" to "2", stored as text and not checked.
        /// </summary>
        private string func;

        /// <summary>
        /// 功能选择 0正常模式 1环回模式 2 静音模式
        /// </summary>
        public string Func
        {
            get { return this.func; }
            set { this.func = value; }
        }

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
        /// TXE/TXIE and RXE/RXIE are separate pairs. Each enable and its FIFO interrupt enable are
        /// stored apart, and nothing stops an interrupt enable being set while the matching enable
        /// is off.
        /// </summary>
        private string txe;

        /// <summary>
        /// 发送使能
        /// </summary>
        public string TXE
        {
            get { return this.txe; }
            set { this.txe = value; }
        }

        private string txie;

        /// <summary>
        /// 发送FIFO中断使能
        /// </summary>
        public string TXIE
        {
            get { return this.txie; }
            set { this.txie = value; }
        }

        private string rxe;

        /// <summary>
        /// 接收使能
        /// </summary>
        public string RXE
        {
            get { return this.rxe; }
            set { this.rxe = value; }
        }

        private string rxie;

        /// <summary>
        /// 接收FIFO中断使能
        /// </summary>
        public string RXIE
        {
            get { return this.rxie; }
            set { this.rxie = value; }
        }

        /// <summary>
        /// The error interrupt enable is independent of the transmit and receive pairs above.
        /// </summary>
        private string eie;

        /// <summary>
        /// 错误中断使能
        /// </summary>
        public string EIE
        {
            get { return this.eie; }
            set { this.eie = value; }
        }
    }
}
