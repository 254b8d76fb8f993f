/*
 * Defines the data behind an MCAN peripheral's settings and its acceptance filters.
 * M032MCANConfigParameter and F334CanRamConfigParameter are plain auto-property bags of strings
 * plus one bool, with no checks, so documented ranges such as 0-128 filters are not enforced.
 * MCANFilter describes one filter entry for data binding. Its setters store the new value and
 * raise PropertyChanged with the property's name only when the value differs, so bound views
 * refresh. It also carries view data: brushes, tooltips, option lists, and enable flags for ID2
 * and the receive buffer index.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace PinConfig
{
    /// <summary>
    /// Auto-properties only: every string starts null and En false. Counts such as StdFilterNum,
    /// ExtFilterNum, RxFifo0Num and TxBufferNum are text, so their stated ranges (0-128, 0-64,
    /// 0-32) are not enforced here, and a value like "200" for StdFilterNum is stored as given.
    /// </summary>
    class M032MCANConfigParameter
    {
        /// <summary>
        /// 外设名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 外设使能状态
        /// </summary>
        public bool En { get; set; }

        /// <summary>
        /// MCAN时钟，0：160M
        /// </summary>
        public string CANCLK { get; set; }

        /// <summary>
        /// 模式 0：内部LoopBack模式，1：内部LoopBack-TC模式，2：External LoopBack模式，3：正常模式，4：受限制模式，5：监听模式
        /// </summary>
        public string Mode { get; set; }

        /// <summary>
        /// 帧格式：0：标准帧，1：经典CAN可扩展帧 2：CANFD标准帧 3：CANFD可扩展帧
        /// </summary>
        public string FrameFormat { get; set; }

        /// <summary>
        /// 自动重传：0：自动重传 1：不自动重传
        /// </summary>
        public string AutoRetx { get; set; }

        /// <summary>
        /// 发送暂停使能
        /// </summary>
        public string TxPause { get; set; }

        /// <summary>
        /// 协议异常处理模式
        /// </summary>
        public string ProtocolException { get; set; }

        /// <summary>
        /// 预分频器
        /// </summary>
        public string Prescaler { get; set; }

        /// <summary>
        /// 相位缓冲段1  1-16tq
        /// </summary>
        public string TimeSeg1 { get; set; }

        /// <summary>
        /// 相位缓冲段2  0-7tq
        /// </summary>
        public string TimeSeg2 { get; set; }

        /// <summary>
        /// 再同步跳转宽度
        /// </summary>
        public string SyncJumpWidth { get; set; }

        /// <summary>
        /// 仲裁域与数据域是否采用相同波特率配置
        /// </summary>
        public string FdIso { get; set; }

        /// <summary>
        /// 数据域波特率预分频器
        /// </summary>
        public string FdPrescaler { get; set; }

        /// <summary>
        /// 数据阶段位时间段1
        /// </summary>
        public string FdTimeSeg1 { get; set; }

        /// <summary>
        /// 数据阶段位时间段2
        /// </summary>
        public string FdTimeSeg2 { get; set; }

        /// <summary>
        /// 再同步跳宽
        /// </summary>
        public string FdSyncJumpWidth { get; set; }

        /// <summary>
        /// 发送延迟补偿调整模式
        /// </summary>
        public string FdTDC { get; set; }

        /// <summary>
        /// 补偿偏移值
        /// </summary>
        public string FdSspOffset { get; set; }

        /// <summary>
        /// 补偿偏移过滤值
        /// </summary>
        public string FdTdcFilter { get; set; }

        /// <summary>
        /// 寻址偏移量
        /// </summary>
        public string AddrOffset { get; set; }

        /// <summary>
        /// 标准ID滤波配置数,0-128
        /// </summary>
        public string StdFilterNum { get; set; }

        /// <summary>
        /// 扩展ID滤波配置数,0-64
        /// </summary>
        public string ExtFilterNum { get; set; }

        /// <summary>
        /// 接收FIFO0中缓存元素数,0-64
        /// </summary>
        public string RxFifo0Num { get; set; }

        /// <summary>
        /// 接收FIFO0数据域长度
        /// </summary>
        public string RxFifo0DataSize { get; set; }

        /// <summary>
        /// 接收FIFO1中缓存元素数,0-64
        /// </summary>
        public string RxFifo1Num { get; set; }

        /// <summary>
        /// 接收FIFO1数据域长度
        /// </summary>
        public string RxFifo1DataSize { get; set; }

        /// <summary>
        /// 接收专用缓冲区中缓存元素数,0-64
        /// </summary>
        public string RxBufferNum { get; set; }

        /// <summary>
        /// 接收专用缓冲区数据域长度
        /// </summary>
        public string RxBufferDataSize { get; set; }

        /// <summary>
        /// 发送事件缓存区元素数,0-32
        /// </summary>
        public string TxEventNum { get; set; }

        /// <summary>
        /// 发送缓冲区元素数,0-32
        /// </summary>
        public string TxBufferNum { get; set; }

        /// <summary>
        /// 发送FIFO/FIFO队列元素数,0-32
        /// </summary>
        public string TxFifoQueueNum { get; set; }

        /// <summary>
        /// 发送FIFO队列/FIFO模式
        /// </summary>
        public string TxFifoQueueMode { get; set; }

        /// <summary>
        /// 发送数据域长度
        /// </summary>
        public string TxDataSize { get; set; }

        /// <summary>
        /// 标准ID滤波器配置章节数
        /// </summary>
        public string StdFilterConfigNum { get; set; }

        /// <summary>
        /// 扩展ID滤波器配置章节数
        /// </summary>
        public string ExtFilterConfigNum { get; set; }

        /// <summary>
        /// 发送事件缓冲区单元计数器水位标记值
        /// </summary>
        public string TxEventWater { get; set; }

        /// <summary>
        /// 接收FIFO0水位标记值
        /// </summary>
        public string RxFifo0Water { get; set; }

        /// <summary>
        /// 接收FIFO1水位标记值
        /// </summary>
        public string RxFifo1Water { get; set; }

        /// <summary>
        /// 接收FIFO0溢出后运行模式
        /// </summary>
        public string Fifo0OperationMode { get; set; }

        /// <summary>
        /// 接收FIFO1溢出后运行模式
        /// </summary>
        public string Fifo1OperationMode { get; set; }

        /// <summary>
        /// 时间戳使能
        /// </summary>
        public string TsEn { get; set; }

        /// <summary>
        /// 时间戳预分频器
        /// </summary>
        public string TsPrescaler { get; set; }

        /// <summary>
        /// 中断线0中断使能
        /// </summary>
        public string Line0Int { get; set; }

        /// <summary>
        /// 中断线1中断使能
        /// </summary>
        public string Line1Int { get; set; }

        /// <summary>
        /// The list and its string form are two independent properties. Assigning StdFilterList
        /// does not update StdFilterListStr, or the reverse, so code that changes one has to bring
        /// the other into step itself. Both are null on a new object.
        /// </summary>
        public List<string> StdFilterList { get; set; }

        public string StdFilterListStr { get; set; }

        /// <summary>
        /// Same arrangement for extended IDs: ExtFilterList and ExtFilterListStr are not kept in
        /// step by this class.
        /// </summary>
        public List<string> ExtFilterList { get; set; }

        public string ExtFilterListStr { get; set; }
    }

    /// <summary>
    /// Three RAM settings with no summaries, stored as unchecked strings. Nothing in this class
    /// refers to M032MCANConfigParameter or MCANFilter.
    /// </summary>
    class F334CanRamConfigParameter
    {
        public string RAMECCMOD { get; set; }

        public string RAMEIEN { get; set; }

        public string RAMEIBIT { get; set; }
    }

    /// <summary>
    /// One acceptance filter entry for binding. Every property follows the same pattern: compare
    /// with the current value, store, then notify, so unchanged assignments produce no event.
    /// </summary>
    class MCANFilter : INotifyPropertyChanged
    {
        /// <summary>
        /// Null while no handler is attached, which is why NotifyPropertyChanged checks it before
        /// invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with this object as sender and the given name. When nothing has
        /// subscribed the call does nothing. The method is public, so outside code can also raise a
        /// change for any name, including one that matches no property.
        /// </summary>
        public void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        private string idType;
        public string IdType
        {
            get { return this.idType; }
            set
            {
                // Strings compare by content with !=. Assigning "1" over an existing "1" raises
                // nothing, while changing "0" to "1" raises one event named IdType.
                if(this.idType != value)
                {
                    this.idType = value;
                    // The literal must match the property name exactly. Bindings look up the name
                    // carried by the event, so a renamed property with a stale literal would stop
                    // refreshing its views.
                    this.NotifyPropertyChanged("IdType");
                }
            }
        }

        private string filterIndex;
        public string FilterIndex
        {
            get { return this.filterIndex; }
            set
            {
                if (this.filterIndex != value)
                {
                    this.filterIndex = value;
                    this.NotifyPropertyChanged("FilterIndex");
                }
            }
        }
        private string filterConfig;
        public string FilterConfig
        {
            get { return this.filterConfig; }
            set
            {
                if (this.filterConfig != value)
                {
                    this.filterConfig = value;
                    this.NotifyPropertyChanged("FilterConfig");
                }
            }
        }
        /// <summary>
        /// List properties compare by reference. Assigning a new list raises FilterConfigItems, but
        /// adding or removing items in the current list raises nothing, since List&lt;string&gt;
        /// does not report its own changes.
        /// </summary>
        private List<string> filterConfigItems;
        public List<string> FilterConfigItems
        {
            get { return this.filterConfigItems; }
            set
            {
                if (this.filterConfigItems != value)
                {
                    this.filterConfigItems = value;
                    this.NotifyPropertyChanged("FilterConfigItems");
                }
            }
        }
        /// <summary>
        /// A bool comparison: setting true twice raises only on the first change from false.
        /// </summary>
        private bool filterTypeEn;
        public bool FilterTypeEn
        {
            get { return this.filterTypeEn; }
            set
            {
                if (this.filterTypeEn != value)
                {
                    this.filterTypeEn = value;
                    this.NotifyPropertyChanged("FilterTypeEn");
                }
            }
        }
        private string filterType;
        public string FilterType
        {
            get { return this.filterType; }
            set
            {
                if (this.filterType != value)
                {
                    this.filterType = value;
                    this.NotifyPropertyChanged("FilterType");
                }
            }
        }
        /// <summary>
        /// Same reference rule as FilterConfigItems: edit by assigning a new list if bound views
        /// must update.
        /// </summary>
        private List<string> filterTypeItems;
        public List<string> FilterTypeItems
        {
            get { return this.filterTypeItems; }
            set
            {
                if (this.filterTypeItems != value)
                {
                    this.filterTypeItems = value;
                    this.NotifyPropertyChanged("FilterTypeItems");
                }
            }
        }
        private string filterId1;
        public string FilterId1
        {
            get { return this.filterId1; }
            set
            {
                if (this.filterId1 != value)
                {
                    this.filterId1 = value;
                    this.NotifyPropertyChanged("FilterId1");
                }
            }
        }
        /// <summary>
        /// Setting the same Brush instance again raises nothing; assigning a different instance
        /// raises ID1Brush.
        /// </summary>
        private System.Windows.Media.Brush id1Brush;
        public System.Windows.Media.Brush ID1Brush
        {
            get { return this.id1Brush; }
            set
            {
                if (this.id1Brush != value)
                {
                    this.id1Brush = value;
                    this.NotifyPropertyChanged("ID1Brush");
                }
            }
        }
        /// <summary>
        /// Holds a ToolTip object rather than text. Re-assigning the same instance raises no event.
        /// </summary>
        private System.Windows.Controls.ToolTip id1ToolTip;
        public System.Windows.Controls.ToolTip ID1ToolTip
        {
            get { return this.id1ToolTip; }
            set
            {
                if (this.id1ToolTip != value)
                {
                    this.id1ToolTip = value;
                    this.NotifyPropertyChanged("ID1ToolTip");
                }
            }
        }

        /// <summary>
        /// Enable flag next to FilterId2. Changing it does not clear or alter FilterId2, ID2Brush
        /// or ID2ToolTip.
        /// </summary>
        private bool filterId2En;
        public bool FilterId2En
        {
            get { return this.filterId2En; }
            set
            {
                if (this.filterId2En != value)
                {
                    this.filterId2En = value;
                    this.NotifyPropertyChanged("FilterId2En");
                }
            }
        }
        private string filterId2;
        public string FilterId2
        {
            get { return this.filterId2; }
            set
            {
                if (this.filterId2 != value)
                {
                    this.filterId2 = value;
                    this.NotifyPropertyChanged("FilterId2");
                }
            }
        }
        private System.Windows.Media.Brush id2Brush;
        public System.Windows.Media.Brush ID2Brush
        {
            get { return this.id2Brush; }
            set
            {
                if (this.id2Brush != value)
                {
                    this.id2Brush = value;
                    this.NotifyPropertyChanged("ID2Brush");
                }
            }
        }
        private System.Windows.Controls.ToolTip id2ToolTip;
        public System.Windows.Controls.ToolTip ID2ToolTip
        {
            get { return this.id2ToolTip; }
            set
            {
                if (this.id2ToolTip != value)
                {
                    this.id2ToolTip = value;
                    this.NotifyPropertyChanged("ID2ToolTip");
                }
            }
        }
        /// <summary>
        /// Enable flag next to RxBufferIndex. Turning it off leaves RxBufferIndex and its item list
        /// as they were.
        /// </summary>
        private bool rxBufferIndexEn;
        public bool RxBufferIndexEn
        {
            get { return this.rxBufferIndexEn; }
            set
            {
                if (this.rxBufferIndexEn != value)
                {
                    this.rxBufferIndexEn = value;
                    this.NotifyPropertyChanged("RxBufferIndexEn");
                }
            }
        }
        private string rxBufferIndex;
        public string RxBufferIndex
        {
            get { return this.rxBufferIndex; }
            set
            {
                if (this.rxBufferIndex != value)
                {
                    this.rxBufferIndex = value;
                    this.NotifyPropertyChanged("RxBufferIndex");
                }
            }
        }
        /// <summary>
        /// Reference comparison again: only replacing the whole list notifies RxBufferIndexItems.
        /// </summary>
        private List<string> rxBufferIndexItems;
        public List<string> RxBufferIndexItems
        {
            get { return this.rxBufferIndexItems; }
            set
            {
                if (this.rxBufferIndexItems != value)
                {
                    this.rxBufferIndexItems = value;
                    this.NotifyPropertyChanged("RxBufferIndexItems");
                }
            }
        }
    }
}
