/*
 * Turns the settings held in the IP configuration lists into plain strings that code generation
 * can read. GetM032MCANConfigParametersList walks m032MCANConfigParametersList and finds the
 * matching "CANx_" IP entry for each channel. It copies the named parameters, builds two OR-joined
 * interrupt masks from entries at fixed positions, and for channels "1" and "2" renders the filter
 * collections as C #define text. GetF334CanRamConfigParameter reads three message RAM settings
 * from canxConfigOb, but only for a matching footprint. Both methods read selectedFootPrint, so it
 * must be set before either runs, and the source lists must already hold the user's edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NPOI.SS.Formula.Functions;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 私有方法


        /// <summary>
    /// 每次加载Canx配置参数视图时，一同刷新m032MCANConfigParametersList变量
    /// </summary>
    void GetM032MCANConfigParametersList()
    {
            // Updates the existing channel objects in place; nothing is added or removed, so an
            // empty list makes the whole method do nothing.
            foreach (var canConfig in m032MCANConfigParametersList)
            {
                // The IP entry is found by the key "CANx_" plus the channel name, so channel "1"
                // reads "CANx_1"; First throws InvalidOperationException if no entry has that
                // name, which stops the refresh for all later channels.
                var can_ip = ipConfigObList.Where(ip => ip.Name == "CANx_" + canConfig.Name).First();
                // The enable flag is copied directly from the IP entry, apart from the named
                // parameters read below.
                canConfig.En = can_ip.En;
                //工作模式配置
                canConfig.CANCLK = can_ip.Where(para => para.Name == "通讯时钟选择").First().Value;
                // Each parameter is found by its exact display label, and its Value string is
                // copied unchanged; a label that differs by even one character makes First throw,
                // so these strings must match the IP definitions exactly.
                canConfig.Mode = can_ip.Where(para => para.Name == "工作模式").First().Value;
                canConfig.FrameFormat = can_ip.Where(para => para.Name == "帧格式").First().Value;
                canConfig.AutoRetx = can_ip.Where(para => para.Name == "自动重发").First().Value;
                canConfig.TxPause = can_ip.Where(para => para.Name == "传输暂停").First().Value;
                canConfig.ProtocolException = can_ip.Where(para => para.Name == "协议异常处理").First().Value;
                // The bit timing values (prescaler, segments, jump width) are copied as raw text;
                // no range check or bit-rate arithmetic happens here.
                canConfig.Prescaler = can_ip.Where(para => para.Name == "标称比特率预分频").First().Value;
                canConfig.TimeSeg1 = can_ip.Where(para => para.Name == "采样点之前的标称时间段").First().Value;
                canConfig.TimeSeg2 = can_ip.Where(para => para.Name == "采样点之后的标称时间段").First().Value;
                canConfig.SyncJumpWidth = can_ip.Where(para => para.Name == "标称同步跳转宽度").First().Value;
                // The FD data-phase settings are copied whatever the selected mode is, so
                // templates receive them even when FD is off.
                canConfig.FdIso = can_ip.Where(para => para.Name == "FD模式选择").First().Value;
                canConfig.FdPrescaler = can_ip.Where(para => para.Name == "数据比特率预分频").First().Value;
                canConfig.FdTimeSeg1 = can_ip.Where(para => para.Name == "采样点之前的数据时间").First().Value;
                canConfig.FdTimeSeg2 = can_ip.Where(para => para.Name == "采样点之后的数据时间").First().Value;
                canConfig.FdSyncJumpWidth = can_ip.Where(para => para.Name == "数据同步跳转宽度").First().Value;
                canConfig.FdTDC = can_ip.Where(para => para.Name == "发送器延迟补偿使能").First().Value;
                canConfig.FdSspOffset = can_ip.Where(para => para.Name == "发送器延迟补偿SSP偏移").First().Value;
                canConfig.FdTdcFilter = can_ip.Where(para => para.Name == "发送器延迟补偿滤波窗口宽度").First().Value;
                //ram配置
                canConfig.AddrOffset = can_ip.Where(para => para.Name == "消息RAM起始偏移地址").First().Value;
                //标准ID配置
                canConfig.StdFilterNum = can_ip.Where(para => para.Name == "标准ID筛选器数").First().Value;
                //扩展ID配置
                canConfig.ExtFilterNum = can_ip.Where(para => para.Name == "扩展ID筛选器数").First().Value;
                //Rx FIFO 0配置
                canConfig.RxFifo0Num = can_ip.Where(para => para.Name == "接受FIFO0数").First().Value;
                // The FIFO 0 watermark, operation mode and data size are read by label like the
                // element count above, with no check that the watermark fits the FIFO size.
                canConfig.RxFifo0Water = can_ip.Where(para => para.Name == "接受FIFO0水位线").First().Value;
                canConfig.Fifo0OperationMode = can_ip.Where(para => para.Name == "接收FIFO0工作模式").First().Value;
                canConfig.RxFifo0DataSize = can_ip.Where(para => para.Name == "接受FIFO0数据段大小").First().Value;
                //Rx FIFO 1配置
                canConfig.RxFifo1Num = can_ip.Where(para => para.Name == "接受FIFO1数").First().Value;
                // FIFO 1 mirrors FIFO 0, read through its own labels.
                canConfig.RxFifo1Water = can_ip.Where(para => para.Name == "接受FIFO1水位线").First().Value;
                canConfig.Fifo1OperationMode = can_ip.Where(para => para.Name == "接收FIFO1工作模式").First().Value;
                canConfig.RxFifo1DataSize = can_ip.Where(para => para.Name == "接受FIFO1数据段大小").First().Value;
                //Rx Buffer 配置
                canConfig.RxBufferNum = can_ip.Where(para => para.Name == "专用接收缓冲区数").First().Value;
                // The dedicated Rx buffer count and data size are copied separately from the FIFO
                // sizes; no total RAM size is computed here.
                canConfig.RxBufferDataSize = can_ip.Where(para => para.Name == "专用接收缓冲区数据段大小").First().Value;
                //Tx Event FIFO配置
                canConfig.TxEventNum = can_ip.Where(para => para.Name == "发送事件FIFO数").First().Value;
                // The Tx event FIFO watermark is copied as text, with no check against the event
                // FIFO count.
                canConfig.TxEventWater = can_ip.Where(para => para.Name == "发送事件FIFO水位线").First().Value;
                //Tx Buffer 配置
                canConfig.TxBufferNum = can_ip.Where(para => para.Name == "专用发送缓冲区数").First().Value;
                //Tx FIFO/Queue配置
                canConfig.TxFifoQueueNum = can_ip.Where(para => para.Name == "发送FIFO或队列数").First().Value;
                // The Tx FIFO/queue mode and the Tx data size are copied beside the element
                // counts, still by label.
                canConfig.TxFifoQueueMode = can_ip.Where(para => para.Name == "发送FIFO或队列模式选择").First().Value;
                canConfig.TxDataSize = can_ip.Where(para => para.Name == "发送缓冲区数据段大小").First().Value;
                //Timestmp 配置
                canConfig.TsEn = can_ip.Where(para => para.Name == "时间戳使能").First().Value;
                // The timestamp prescaler is read even when the timestamp is disabled.
                canConfig.TsPrescaler = can_ip.Where(para => para.Name == "时间戳计数器预分频").First().Value;
                //中断线配置
                canConfig.Line0Int = "";
                // The interrupt routing is read by position, not by label: entries 39 through 66
                // each map to one fixed interrupt macro, and an entry whose Value is "LINE0" adds
                // that macro. Inserting or reordering parameters in the IP entry would shift this
                // mapping without any error.
                if (can_ip[39].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_FIFO0_NEW_MSG";
                if (can_ip[40].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_FIFO0_WATERMARK";
                if (can_ip[41].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_FIFO0_FULL";
                if (can_ip[42].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_FIFO0_MSG_LOST";
                if (can_ip[43].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_FIFO1_NEW_MSG";
                if (can_ip[44].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_FIFO1_WATERMARK";
                if (can_ip[45].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_FIFO1_FULL";
                if (can_ip[46].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_FIFO1_MSG_LOST";
                if (can_ip[47].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_HPM";
                if (can_ip[48].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_TX_CPLT";
                if (can_ip[49].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_TX_ABORT_CPLT";
                if (can_ip[50].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_TX_FIFO_EMPTY";
                if (can_ip[51].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_TX_EVT_FIFO_NEW_DATA";
                if (can_ip[52].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_TX_EVT_FIFO_WATERMARK";
                if (can_ip[53].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_TX_EVT_FIFO_FULL";
                if (can_ip[54].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_TX_EVT_FIFO_LOST";
                if (can_ip[55].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_TIMESTAMP_WRAPAROUND";
                if (can_ip[56].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RAM_ACCESS_FAILURE";
                if (can_ip[57].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_TIMEOUT";
                if (can_ip[58].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RX_BUF_NEW_MSG";
                if (can_ip[59].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_ERR_LOG_OVF";
                if (can_ip[60].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_ERR_PASSIVE";
                if (can_ip[61].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_ERR_WARNING";
                if (can_ip[62].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_BUS_OFF";
                if (can_ip[63].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RAM_WDT";
                if (can_ip[64].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_ARB_PHASE_ERROR";
                if (can_ip[65].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_DATA_PHASE_ERROR";
                if (can_ip[66].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_RSVD_ADDR_ACCESS";
                // Entries 67 and 68 are only read for footprints whose name contains the checked
                // chip string; for other footprints the IP entry may end at index 66 without an
                // out-of-range exception.
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (can_ip[67].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_BIT_ERR_CORRECTED";
                    if (can_ip[68].Value == "LINE0") canConfig.Line0Int += @" | MCAN_INT_BIT_ERR_UNCORRECTED";
                }
                // Every term is added with a leading " | ", so the first three characters are cut:
                // " | MCAN_INT_TX_CPLT | MCAN_INT_BUS_OFF" becomes "MCAN_INT_TX_CPLT |
                // MCAN_INT_BUS_OFF". An empty mask stays an empty string.
                if (canConfig.Line0Int != "") canConfig.Line0Int = canConfig.Line0Int.Substring(3);
                canConfig.Line1Int = "";
                if (can_ip[39].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_FIFO0_NEW_MSG";
                if (can_ip[40].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_FIFO0_WATERMARK";
                if (can_ip[41].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_FIFO0_FULL";
                if (can_ip[42].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_FIFO0_MSG_LOST";
                if (can_ip[43].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_FIFO1_NEW_MSG";
                if (can_ip[44].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_FIFO1_WATERMARK";
                if (can_ip[45].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_FIFO1_FULL";
                if (can_ip[46].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_FIFO1_MSG_LOST";
                if (can_ip[47].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_HPM";
                if (can_ip[48].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_TX_CPLT";
                if (can_ip[49].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_TX_ABORT_CPLT";
                if (can_ip[50].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_TX_FIFO_EMPTY";
                if (can_ip[51].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_TX_EVT_FIFO_NEW_DATA";
                if (can_ip[52].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_TX_EVT_FIFO_WATERMARK";
                if (can_ip[53].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_TX_EVT_FIFO_FULL";
                if (can_ip[54].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_TX_EVT_FIFO_LOST";
                if (can_ip[55].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_TIMESTAMP_WRAPAROUND";
                if (can_ip[56].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RAM_ACCESS_FAILURE";
                if (can_ip[57].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_TIMEOUT";
                if (can_ip[58].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RX_BUF_NEW_MSG";
                if (can_ip[59].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_ERR_LOG_OVF";
                if (can_ip[60].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_ERR_PASSIVE";
                if (can_ip[61].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_ERR_WARNING";
                if (can_ip[62].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_BUS_OFF";
                if (can_ip[63].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RAM_WDT";
                if (can_ip[64].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_ARB_PHASE_ERROR";
                if (can_ip[65].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_DATA_PHASE_ERROR";
                if (can_ip[66].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_RSVD_ADDR_ACCESS";
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (can_ip[67].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_BIT_ERR_CORRECTED";
                    if (can_ip[68].Value == "LINE1") canConfig.Line1Int += @" | MCAN_INT_BIT_ERR_UNCORRECTED";
                }
                if (canConfig.Line1Int != "") canConfig.Line1Int = canConfig.Line1Int.Substring(3);
                //标准过滤器信息
                if (canConfig.Name == "1")
                {
                    // Only channels named "1" or "2" get filter text; a channel with any other
                    // name keeps whatever filter lists it held before.
                    var stdFillListStr = string.Empty;
                    var stdFillList = new List<string>();
                    // The order of items in the collection sets the order of both the macro list
                    // and the comma-joined name list.
                    foreach (var item in this.mcan1StdFCongfigOb)
                    {
                        var filterStr = string.Empty;
                        // A filter that sends to a dedicated Rx buffer gets filter type 0U, second
                        // ID 0U and an Rx buffer index; any other config uses FilterType and
                        // FilterId2 instead and has no buffer index field. FilterId1 is wrapped as
                        // "0x" + value + "UL", so it must hold bare hex digits: FilterIndex 0 with
                        // FilterId1 "123" gives "#define MCAN1_STD_FILTER0" with ".u32FilterId1 =
                        // 0x123UL".
                        if (item.FilterConfig == "TO_RX_BUF")
                            filterStr = @"#define MCAN1_STD_FILTER" + item.FilterIndex + @"                {.u32IdType = MCAN_STD_ID, .u32FilterIndex = " + item.FilterIndex + @"U, .u32FilterType = 0U, \
                                         .u32FilterConfig = MCAN_FILTER_TO_RX_BUF, .u32FilterId1 = 0x" + item.FilterId1 + @"UL, \
                                         .u32FilterId2 = 0U, .u32RxBufferIndex = MCAN_RX_BUF" +
                                item.RxBufferIndex + @"}";
                        else
                            filterStr = @"#define MCAN1_STD_FILTER" + item.FilterIndex + @"                {.u32IdType = MCAN_STD_ID, .u32FilterIndex = " + item.FilterIndex + @"U, .u32FilterType = MCAN_FILTER_" + item.FilterType +@", \
                                         .u32FilterConfig = MCAN_FILTER_" +
                                item.FilterConfig + @", .u32FilterId1 = 0x" + item.FilterId1 + @"UL, \
                                         .u32FilterId2 = 0x" + item.FilterId2 + @"UL,}";

                        // The verbatim strings hold real backslashes, line breaks and leading
                        // spaces, so each entry is a multi-line C macro continued by "\" at the
                        // end of its lines.
                        stdFillList.Add(filterStr);
                        // The name list repeats the macro name for each filter, followed by ", ",
                        // so it can later be placed in an array initializer.
                        stdFillListStr +=  @"MCAN1_STD_FILTER" + item.FilterIndex + ", ";
                    }
                    // A new list replaces the previous one each refresh, so filters deleted from
                    // the collection do not linger.
                    canConfig.StdFilterList = stdFillList;
                    // Drops the trailing ", ": "MCAN1_STD_FILTER0, MCAN1_STD_FILTER1, " becomes
                    // "MCAN1_STD_FILTER0, MCAN1_STD_FILTER1"; with no filters the string stays
                    // empty, which Remove(-2) could not handle.
                    canConfig.StdFilterListStr = stdFillListStr == string.Empty ? stdFillListStr : stdFillListStr.Remove(stdFillListStr.Length - 2);
                        
                    //扩展过滤器信息
                    var extFillListStr = string.Empty;
                    var extFillList = new List<string>();
                    // Extended filters follow the same rules as standard ones, differing only in
                    // the macro prefix and MCAN_EXT_ID.
                    foreach (var item in this.mcan1ExtFCongfigOb)
                    {
                        var filterStr = string.Empty;
                        if (item.FilterConfig == "TO_RX_BUF")
                            filterStr = @"#define MCAN1_EXT_FILTER" + item.FilterIndex + @"                {.u32IdType = MCAN_EXT_ID, .u32FilterIndex = " + item.FilterIndex + @"U, .u32FilterType = 0U, \
                                         .u32FilterConfig = MCAN_FILTER_TO_RX_BUF, .u32FilterId1 = 0x" + item.FilterId1 + @"UL, \
                                         .u32FilterId2 = 0U, .u32RxBufferIndex = MCAN_RX_BUF" +
                                item.RxBufferIndex + @"}";
                        else
                            filterStr = @"#define MCAN1_EXT_FILTER" + item.FilterIndex + @"                {.u32IdType = MCAN_EXT_ID, .u32FilterIndex = " + item.FilterIndex + @"U, .u32FilterType = MCAN_FILTER_" + item.FilterType +@", \
                                         .u32FilterConfig = MCAN_FILTER_" +
                                item.FilterConfig + @", .u32FilterId1 = 0x" + item.FilterId1 + @"UL, \
                                         .u32FilterId2 = 0x" + item.FilterId2 + @"UL,}";

                        extFillList.Add(filterStr);
                        extFillListStr += @"MCAN1_EXT_FILTER" + item.FilterIndex + ", ";
                    }
                    canConfig.ExtFilterList = extFillList;
                    // Same trailing-separator trim and empty-string guard as the standard list.
                    canConfig.ExtFilterListStr = extFillListStr == string.Empty ? extFillListStr : extFillListStr.Remove(extFillListStr.Length - 2);
                }

                //标准过滤器信息
                if (canConfig.Name == "2")
                {
                    // Channel "2" repeats the channel "1" logic with the MCAN2 prefix and the
                    // mcan2 filter collections.
                    var stdFillListStr = string.Empty;
                    var stdFillList = new List<string>();
                    foreach (var item in this.mcan2StdFCongfigOb)
                    {
                        var filterStr = string.Empty;
                        if (item.FilterConfig == "TO_RX_BUF")
                            filterStr = @"#define MCAN2_STD_FILTER" + item.FilterIndex + @"                {.u32IdType = MCAN_STD_ID, .u32FilterIndex = " + item.FilterIndex + @"U, .u32FilterType = 0U, \
                                         .u32FilterConfig = MCAN_FILTER_TO_RX_BUF, .u32FilterId1 = 0x" + item.FilterId1 + @"UL, \
                                         .u32FilterId2 = 0U, .u32RxBufferIndex = MCAN_RX_BUF" +
                                item.RxBufferIndex + @"}";
                        else
                            filterStr = @"#define MCAN2_STD_FILTER" + item.FilterIndex + @"                {.u32IdType = MCAN_STD_ID, .u32FilterIndex = " + item.FilterIndex + @"U, .u32FilterType = MCAN_FILTER_" + item.FilterType +@", \
                                         .u32FilterConfig = MCAN_FILTER_" +
                                item.FilterConfig + @", .u32FilterId1 = 0x" + item.FilterId1 + @"UL, \
                                         .u32FilterId2 = 0x" + item.FilterId2 + @"UL,}";

                        stdFillList.Add(filterStr);
                        stdFillListStr +=  @"MCAN2_STD_FILTER" + item.FilterIndex + ", ";
                    }
                    canConfig.StdFilterList = stdFillList;
                    // Trims the trailing ", " from the channel 2 standard name list; an empty list
                    // keeps the empty string.
                    canConfig.StdFilterListStr = stdFillListStr == string.Empty ? stdFillListStr : stdFillListStr.Remove(stdFillListStr.Length - 2);
                        
                    //扩展过滤器信息
                    var extFillListStr = string.Empty;
                    var extFillList = new List<string>();
                    foreach (var item in this.mcan2ExtFCongfigOb)
                    {
                        var filterStr = string.Empty;
                        if (item.FilterConfig == "TO_RX_BUF")
                            filterStr = @"#define MCAN2_EXT_FILTER" + item.FilterIndex + @"                {.u32IdType = MCAN_EXT_ID, .u32FilterIndex = " + item.FilterIndex + @"U, .u32FilterType = 0U, \
                                         .u32FilterConfig = MCAN_FILTER_TO_RX_BUF, .u32FilterId1 = 0x" + item.FilterId1 + @"UL, \
                                         .u32FilterId2 = 0U, .u32RxBufferIndex = MCAN_RX_BUF" +
                                item.RxBufferIndex + @"}";
                        else
                            filterStr = @"#define MCAN2_EXT_FILTER" + item.FilterIndex + @"                {.u32IdType = MCAN_EXT_ID, .u32FilterIndex = " + item.FilterIndex + @"U, .u32FilterType = MCAN_FILTER_" + item.FilterType +@", \
                                         .u32FilterConfig = MCAN_FILTER_" +
                                item.FilterConfig + @", .u32FilterId1 = 0x" + item.FilterId1 + @"UL, \
                                         .u32FilterId2 = 0x" + item.FilterId2 + @"UL,}";

                        extFillList.Add(filterStr);
                        extFillListStr += @"MCAN2_EXT_FILTER" + item.FilterIndex + ", ";
                    }
                    canConfig.ExtFilterList = extFillList;
                    // Trims the trailing ", " from the channel 2 extended name list, guarded for
                    // the empty case.
                    canConfig.ExtFilterListStr = extFillListStr == string.Empty ? extFillListStr : extFillListStr.Remove(extFillListStr.Length - 2);
                }
            }
    }
        /// <summary>
    /// 获取HC32F334的CAN消息RAM配置参数
    /// </summary>
        private F334CanRamConfigParameter GetF334CanRamConfigParameter()
    {
            // A new object is built on every call, so for non-matching footprints the caller gets
            // one whose three fields keep their default values.
            F334CanRamConfigParameter ramConfig = new F334CanRamConfigParameter();

            // The footprint name test is a substring match, so any footprint name that contains
            // the chip string qualifies.
            if (selectedFootPrint.Name.Contains("HC32F334"))
            {
                // These settings come from canxConfigOb, not from the per-channel ipConfigObList
                // entries read above; a missing label makes First throw.
                ramConfig.RAMECCMOD = canxConfigOb.Where(para => para.Name == "消息RAM的ECC校验模式")
                    .First().Value;
                ramConfig.RAMEIEN = canxConfigOb.Where(para => para.Name == "消息RAM错误注入使能")
                    .First().Value;
                // The injection bit value is copied as entered, with no parsing or validation of
                // the hex digits.
                ramConfig.RAMEIBIT = canxConfigOb.Where(para => para.Name == "消息RAM错误注入位使能(0x)")
                    .First().Value;
            }

            return ramConfig;
    }
        #endregion
    }
}
