namespace PinConfig
{
    /// <summary>
    /// Quad SPI flash settings. This holder has no Name. The feature switches are bools that start
    /// false, while the option codes below are text stored unchecked.
    /// </summary>
    class QSPIConfig
    {
        private bool en;

        /// <summary>
        /// QSPI模块是否使能
        /// </summary>
        public bool En
        {
            get { return this.en; }
            set { this.en = value; }
        }

        /// <summary>
        /// CustomEn and XipEn are separate from CustomCmd and XipCmd. A command is kept even while
        /// its switch is off.
        /// </summary>
        private bool customEn;

        /// <summary>
        /// 是否使能用户自定义指令
        /// </summary>
        public bool CustomEn
        {
            get { return this.customEn; }
            set { this.customEn = value; }
        }

        private bool fastEn;

        /// <summary>
        /// 是否使能连续读快速取指
        /// </summary>
        public bool FastEn
        {
            get { return this.fastEn; }
            set { this.fastEn = value; }
        }

        private bool xipEn;

        /// <summary>
        /// 是否使能XIP
        /// </summary>
        public bool XipEn
        {
            get { return this.xipEn; }
            set { this.xipEn = value; }
        }

        private bool wpEn;

        /// <summary>
        /// 是否使能写保护
        /// </summary>
        public bool WpEn
        {
            get { return this.wpEn; }
            set { this.wpEn = value; }
        }

        /// <summary>
        /// ClockDiv is text holding the divider. By the formula above, a 100 MHz cpu_clk with
        /// ClockDiv 4 gives 100/2/5 = 10 MHz. ClockDiv 0 gives the highest rate, half of cpu_clk.
        /// </summary>
        private string clockDiv;

        /// <summary>
        /// QSPI的SCK频率=cpu_clk/2/(clockDiv+1)
        /// </summary>
        public string ClockDiv
        {
            get { return this.clockDiv; }
            set { this.clockDiv = value; }
        }

        /// <summary>
        /// The field is spiMode, but the property is SpiMod, so reading it by name must use SpiMod.
        /// Code 1 means mode 3, not mode 1.
        /// </summary>
        private string spiMode;

        /// <summary>
        /// SPI模式
        /// 0：模式0,CPOL=0，SCK 在空闲态为 0。在 CPHA=0 时，SCK 在采样时钟边沿上为 0，
        ///    CPHA=1 时，SCK 在移位时钟边沿上为 0。
        /// 1：模式3,CPOL=1，CPHA=1，SCK 在空闲态为 1。在CPHA=0时，SCK在 采样时钟边沿上
        ///    为 1，CPHA=1 时，SCK 在移位时钟边沿上为 1。
        /// </summary>
        public string SpiMod
        {
            get { return this.spiMode; }
            set { this.spiMode = value; }
        }

        private string prefetchMode;

        /// <summary>
        /// 预取模式，设定快速读状态下的预取内容
        /// 0：提前8bit预取指令和地址
        /// 1：提前32bit预取指令，地址，数据
        /// 2：全预取
        /// </summary>
        public string PrefetchMode
        {
            get { return this.prefetchMode; }
            set { this.prefetchMode = value; }
        }

        /// <summary>
        /// ReadMode and the separate instruction, address and data protocol codes are stored
        /// independently. Nothing here keeps them consistent.
        /// </summary>
        private string readMode;

        /// <summary>
        /// 读模式
        /// 0：标准SPI MOSI/MISO协议
        /// 1：单线指令，四线数据
        /// 2：单线指令，四线地址，四线数据
        /// </summary>
        public string ReadMode
        {
            get { return this.readMode; }
            set { this.readMode = value; }
        }

        private string dummyCycle;

        /// <summary>
        /// SCK计数空周期
        /// </summary>
        public string DummyCycle
        {
            get { return this.dummyCycle; }
            set { this.dummyCycle = value; }
        }

        private string addrWidth;

        /// <summary>
        /// 地址宽度
        /// 0：24bit地址宽度
        /// 1：32bit地址宽度
        /// 2：标准协议传输指令，读指令透传32bit地址
        /// </summary>
        public string AddrWidth
        {
            get { return this.addrWidth; }
            set { this.addrWidth = value; }
        }

        /// <summary>
        /// Code n gives n + 0.5 Tsck, so code 2 gives 2.5 Tsck.
        /// </summary>
        private string setupTime;

        /// <summary>
        /// 建立时间，相对于SCK下降沿的时间
        /// 0：0.5 Tsck
        /// 1：1.5 Tsck
        /// 2：2.5 Tsck
        /// 3：3.5 Tsck
        /// </summary>
        public string SetupTime
        {
            get { return this.setupTime; }
            set { this.setupTime = value; }
        }

        /// <summary>
        /// Code n gives n + 1 Tsck.
        /// </summary>
        private string releaseTime;

        /// <summary>
        /// 是否释放指令的额外时间
        /// 0：1 Tsck
        /// 1：2 Tsck
        /// </summary>
        public string ReleaseTime
        {
            get { return this.releaseTime; }
            set { this.releaseTime = value; }
        }

        /// <summary>
        /// Code n gives n + 3 Tcpu, so code 3 gives 6 Tcpu.
        /// </summary>
        private string intervalTime;

        /// <summary>
        /// 片选间隔时间
        /// 0：3 Tcpu
        /// 1：4 Tcpu
        /// 2：5 Tcpu
        /// 3：6 Tcpu
        /// </summary>
        public string IntervalTime
        {
            get { return this.intervalTime; }
            set { this.intervalTime = value; }
        }

        private string instrProtocol;

        /// <summary>
        /// 指令传输协议
        /// 0：标准SPI协议
        /// 1：单线模式
        /// </summary>
        public string InstrProtocol
        {
            get { return this.instrProtocol; }
            set { this.instrProtocol = value; }
        }

        private string addrProtocol;

        /// <summary>
        /// 地址传输协议
        /// 0：标准SPI协议
        /// 1：单线模式
        /// 2：四线模式
        /// </summary>
        public string AddrProtocol
        {
            get { return this.addrProtocol; }
            set { this.addrProtocol = value; }
        }

        /// <summary>
        /// The same code means different widths here. Code 2 is four-wire for AddrProtocol but
        /// two-wire for DataProtocol, and four-wire data is code 3 or 4.
        /// </summary>
        private string dataProtocol;

        /// <summary>
        /// 数据传输协议
        /// 0：标准SPI协议
        /// 1：单线模式
        /// 2：双线模式
        /// 3：四线模式
        /// 4：四线模式DDR
        /// </summary>
        public string DataProtocol
        {
            get { return this.dataProtocol; }
            set { this.dataProtocol = value; }
        }

        private string instrCode;

        /// <summary>
        /// 指令域
        /// </summary>
        public string InstrCode
        {
            get { return this.instrCode; }
            set { this.instrCode = value; }
        }

        private string wpLevel;

        /// <summary>
        /// 写保护信号电平
        /// 0：高电平有效
        /// 1：低电平有效
        /// </summary>
        public string WpLevel
        {
            get { return this.wpLevel; }
            set { this.wpLevel = value; }
        }

        private string exBlock;

        /// <summary>
        /// 分区保护区域大小
        /// </summary>
        public string ExBlock
        {
            get { return this.exBlock; }
            set { this.exBlock = value; }
        }

        private string customCmd;

        /// <summary>
        /// 用户自定义命令
        /// </summary>
        public string CustomCmd
        {
            get { return this.customCmd; }
            set { this.customCmd = value; }
        }

        private string xipCmd;

        /// <summary>
        /// XIP指令
        /// </summary>
        public string XipCmd
        {
            get { return this.xipCmd; }
            set { this.xipCmd = value; }
        }
    }
}
