/*
 * Fills each entry of m010CANConfigParametersList from the IP configuration entry whose Name is
 * "CANx_" followed by that entry's Name. Most values are looked up by their parameter's display
 * name, but the ID strings and interrupt switches are read by fixed position. The copied values
 * are turned into C-style text: "U"-suffixed numbers, "UL" hex literals, OR-joined flag masks and
 * rows of a filter table. ipConfigObList, the matching ACF filter collection and selectedFootPrint
 * must all be set before the method runs.
 */
using System;
using System.Linq;
using System.Windows;

namespace PinConfig {
public partial class MainWindow : Window {

  private void GetM010CANConfigParametersList() {
    foreach(var canConfig in m010CANConfigParametersList) {
      // First() throws InvalidOperationException if no IP entry matches, so every CAN unit in the
      // list needs a matching "CANx_" entry.
      var canip = ipConfigObList.Where(ip => ip.Name == "CANx_" + canConfig.Name).First();
      canConfig.En = canip.En;
      canConfig.FDEn = canip.En2;
      canConfig.TTCANEn = canip.En1;
      //HC32F4A0,HC32A4A0,HC32F4A2 and so on
      if(selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") ||
        selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")) {
        // Only the footprints named in the check have a clock-source parameter, so ClkSrc is left
        // unchanged for all other footprints.
        canConfig.ClkSrc = canip.Where(para => para.Name == "通讯时钟选择").First().Value;
      }

      canConfig.Prescale = canip.Where(para => para.Name == "预分频设定").First().Value;
      canConfig.TimeSeg1 = canip.Where(para => para.Name == "位段1时间设定").First().Value;
      canConfig.TimeSeg2 = canip.Where(para => para.Name == "位段2时间设定").First().Value;
      canConfig.SJW = canip.Where(para => para.Name == "再同步补偿宽度时间设定").First().Value;
      canConfig.FilterEn = canip.Where(para => para.Name == "接收筛选使能").First().Value;
      // The counter is reset for each CAN unit, so filter counts from one unit never carry over to
      // the next.
      int fiterNum = 0;
      canConfig.FilterSelect = "";
      canConfig.FilterConfig = "";

      if(canConfig.Name == "1") {
        foreach(var can in can1ACFCongfigOb) {
          if(can.En) {
            fiterNum++;
            // The filter number is the text after the first underscore; if there is no underscore,
            // IndexOf returns -1 and the whole name is used.
            canConfig.FilterSelect += " | CAN_FILTER" + can.Name.Substring(can.Name.IndexOf("_") + 1);
            canConfig.FilterConfig += "        {0x" + can.ID + "UL, 0x" + can.Mask + "UL, CAN_ID_" + can.Type + "},\r\n";
          }
        }
        // With no enabled filters, FilterSelect and FilterConfig stay empty and FilterNum keeps
        // whatever value it had before.
        if(fiterNum > 0) {
          canConfig.FilterNum = fiterNum.ToString() + "U";
          // This removes the leading " | ". For example, filters ACF_1 and ACF_3 give " |
          // CAN_FILTER1 | CAN_FILTER3", which becomes "CAN_FILTER1 | CAN_FILTER3".
          canConfig.FilterSelect = canConfig.FilterSelect.Substring(3);
          // This cuts off the "\r\n" after the last row but keeps its comma, so the text ends with
          // "},".
          canConfig.FilterConfig = canConfig.FilterConfig.Substring(0, canConfig.FilterConfig.LastIndexOf(",") + 1);
        }
      }
      if(canConfig.Name == "2") {
        foreach(var can in can2ACFCongfigOb) {
          if(can.En) {
            fiterNum++;
            canConfig.FilterSelect += " | CAN_FILTER" + can.Name.Substring(can.Name.IndexOf("_") + 1);
            canConfig.FilterConfig += "        {0x" + can.ID + "UL, 0x" + can.Mask + "UL, CAN_ID_" + can.Type + "},\r\n";
          }
        }
        if(fiterNum > 0) {
          canConfig.FilterNum = fiterNum.ToString() + "U";
          canConfig.FilterSelect = canConfig.FilterSelect.Substring(3);
          canConfig.FilterConfig = canConfig.FilterConfig.Substring(0, canConfig.FilterConfig.LastIndexOf(",") + 1);
        }
      }
      //ͨЭ

      canConfig.WorkMode = canip.Where(para => para.Name == "工作模式").First().Value;
      canConfig.PTBSingleShotTx = canip.Where(para => para.Name == "PTB单次传输").First().Value;
      canConfig.STBSingleShotTx = canip.Where(para => para.Name == "STB单次传输").First().Value;
      canConfig.STBPrioMode = canip.Where(para => para.Name == "STB发送优先级模式开启").First().Value;
      canConfig.RxWarnLimit = canip.Where(para => para.Name == "接收BUF将满报警阈值").First().Value;
      canConfig.ErrorWarnLimit = canip.Where(para => para.Name == "错误报警阈值").First().Value;
      canConfig.RxAllFrame = canip.Where(para => para.Name == "接收BUF存储所有数据帧").First().Value;
      canConfig.RxOvfMode = canip.Where(para => para.Name == "接收BUF上溢时新数据处理").First().Value;
      canConfig.SelfAck = canip.Where(para => para.Name == "自应答").First().Value;

      //FDط

      canConfig.PrescaleFD = canip.Where(para => para.Name == "FD预分频设定").First().Value;
      canConfig.TimeSeg1FD = canip.Where(para => para.Name == "FD位段1时间设定").First().Value;
      canConfig.TimeSeg2FD = canip.Where(para => para.Name == "FD位段2时间设定").First().Value;
      canConfig.SJWFD = canip.Where(para => para.Name == "FD再同步补偿宽度时间设定").First().Value;
      canConfig.ModeFD = canip.Where(para => para.Name == "FD模式").First().Value;
      canConfig.TdcFD = canip.Where(para => para.Name == "TDC使能").First().Value;
      canConfig.SspoffsetFD = canip.Where(para => para.Name == "TDC辅助采样点位置设定位").First().Value;
      // StrList is read by position: index 0 is the reference message ID, and indices 1 and 2 are
      // the transmit and watch trigger times.
      canConfig.RefMsgID = canip.StrList[0];
      string msgIDE = canip.Where(para => para.Name == "参考消息IDE位").First().Value;
      // The value "标准格式" maps to "1U"; any other value, including an unexpected one, maps to "0U".
      if(msgIDE == "标准格式")
        canConfig.RefMsgIDE = "1U";
      else
        canConfig.RefMsgIDE = "0U";

      //TT
      canConfig.NTUPrescale = canip.Where(para => para.Name == "计数器预分频").First().Value;
      canConfig.TxBufMode = canip.Where(para => para.Name == "发送BUF模式").First().Value;
      canConfig.TxEnableWindow = canip.Where(para => para.Name == "发送使能窗口").First().Value;
      canConfig.TxTriggerTime = canip.StrList[1];
      canConfig.WatchTriggerTime = canip.StrList[2];
      canConfig.TriggerType = canip.Where(para => para.Name == "触发类型").First().Value;

      //ж
      canConfig.IntType = "";
      // Indices 14 to 23 are fixed positions in the parameter list, one per interrupt source. Each
      // one set to "ENABLE" adds its flag.
      if(canip[14].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_RX";
      if(canip[15].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_RX_OVERRUN";
      if(canip[16].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_RX_BUF_FULL";
      if(canip[17].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_RX_BUF_WARN";
      if(canip[18].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_PTB_TX";
      if(canip[19].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_STB_TX";
      if(canip[20].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_ERR_INT";
      if(canip[21].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_BUS_ERR";
      if(canip[22].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_ARBITR_LOST";
      if(canip[23].Value == "ENABLE")
        canConfig.IntType += " | CAN_INT_ERR_PASSIVE";
      // This removes the leading " | ". If no flags are enabled, IntType stays an empty string.
      if(canConfig.IntType != "")
        canConfig.IntType = canConfig.IntType.Substring(3);
      canConfig.TTIntType = "";
      // Indices 29 and 30 hold the two time-triggered interrupt switches. They are trimmed the
      // same way as the general interrupt flags.
      if(canip[29].Value == "ENABLE")
        canConfig.TTIntType += " | CAN_TTC_INT_WATCH_TRIG";
      if(canip[30].Value == "ENABLE")
        canConfig.TTIntType += " | CAN_TTC_INT_TIME_TRIG";
      if(canConfig.TTIntType != "")
        canConfig.TTIntType = canConfig.TTIntType.Substring(3);
    }
  }
}
}
