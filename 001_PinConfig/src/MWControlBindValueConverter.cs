/*
 * WPF binding helpers and plain settings holders for a peripheral configuration UI. The converters
 * turn bound values into list widths, text box backgrounds, tooltips, visibility and enable flags.
 * Most of them are one-way, and their ConvertBack throws. The background and tooltip converters
 * apply the same rule: parse the text as hex and compare it with Max. Given the same Max, a red
 * background therefore always comes with a tooltip. CANACF raises PropertyChanged so that bound
 * rows refresh, while the *Parameter classes are bare property bags with no logic, validation or
 * defaults.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace PinConfig
{
    /// <summary>
    /// Settings holder in which En is the only bool and every other property is a string that
    /// starts as null. Most polarity and EMB properties come in pairs, with and without a Buf
    /// suffix. Each member of a pair is set on its own; nothing here copies or links one to the
    /// other.
    /// </summary>
    internal class M039HRPWMCHParameter
    {
        public bool En { get; set; }
        public string Name { get; set; }
        public string Mode { get; set; }
        public string CapCond { get; set; }
        public string StartPolarity { get; set; }
        public string StopPolarity { get; set; }
        public string PeakPolarity { get; set; }
        public string ValleyPolarity { get; set; }
        public string UpMatchAPolarity { get; set; }
        public string DownMatchAPolarity { get; set; }
        public string UpMatchBPolarity { get; set; }
        public string DownMatchBPolarity { get; set; }
        public string UpMatchEPolarity { get; set; }
        public string DownMatchEPolarity { get; set; }
        public string UpMatchFPolarity { get; set; }
        public string DownMatchFPolarity { get; set; }
        public string UpMatchSAPolarity { get; set; }
        public string DownMatchSAPolarity { get; set; }
        public string UpMatchSBPolarity { get; set; }
        public string DownMatchSBPolarity { get; set; }
        public string UpEE1Polarity { get; set; }
        public string DownEE1Polarity { get; set; }
        public string UpEE2Polarity { get; set; }
        public string DownEE2Polarity { get; set; }
        public string UpEE3Polarity { get; set; }
        public string DownEE3Polarity { get; set; }
        public string UpEE4Polarity { get; set; }
        public string DownEE4Polarity { get; set; }
        public string UpEE5Polarity { get; set; }
        public string DownEE5Polarity { get; set; }
        public string UpEE6Polarity { get; set; }
        public string DownEE6Polarity { get; set; }
        public string UpEE7Polarity { get; set; }
        public string DownEE7Polarity { get; set; }
        public string UpEE8Polarity { get; set; }
        public string DownEE8Polarity { get; set; }
        public string UpEE9Polarity { get; set; }
        public string DownEE9Polarity { get; set; }
        public string UpEE10Polarity { get; set; }
        public string DownEE10Polarity { get; set; }
        public string ForcePolarity { get; set; }
        public string OutEn { get; set; }
        public string CompValBuf { get; set; }
        public string StartPolarityBuf { get; set; }
        public string StopPolarityBuf { get; set; }
        public string PeakPolarityBuf { get; set; }
        public string ValleyPolarityBuf { get; set; }
        public string UpMatchAPolarityBuf { get; set; }
        public string DownMatchAPolarityBuf { get; set; }
        public string UpMatchBPolarityBuf { get; set; }
        public string DownMatchBPolarityBuf { get; set; }
        public string UpMatchEPolarityBuf { get; set; }
        public string DownMatchEPolarityBuf { get; set; }
        public string UpMatchFPolarityBuf { get; set; }
        public string DownMatchFPolarityBuf { get; set; }
        public string UpMatchSAPolarityBuf { get; set; }
        public string DownMatchSAPolarityBuf { get; set; }
        public string UpMatchSBPolarityBuf { get; set; }
        public string DownMatchSBPolarityBuf { get; set; }
        public string UpEE1PolarityBuf { get; set; }
        public string DownEE1PolarityBuf { get; set; }
        public string UpEE2PolarityBuf { get; set; }
        public string DownEE2PolarityBuf { get; set; }
        public string UpEE3PolarityBuf { get; set; }
        public string DownEE3PolarityBuf { get; set; }
        public string UpEE4PolarityBuf { get; set; }
        public string DownEE4PolarityBuf { get; set; }
        public string UpEE5PolarityBuf { get; set; }
        public string DownEE5PolarityBuf { get; set; }
        public string UpEE6PolarityBuf { get; set; }
        public string DownEE6PolarityBuf { get; set; }
        public string UpEE7PolarityBuf { get; set; }
        public string DownEE7PolarityBuf { get; set; }
        public string UpEE8PolarityBuf { get; set; }
        public string DownEE8PolarityBuf { get; set; }
        public string UpEE9PolarityBuf { get; set; }
        public string DownEE9PolarityBuf { get; set; }
        public string UpEE10PolarityBuf { get; set; }
        public string DownEE10PolarityBuf { get; set; }
        public string ForcePolarityBuf { get; set; }
        public string OutEnBuf { get; set; }
        public string EMBS { get; set; }
        public string EMBR { get; set; }
        public string EMBC { get; set; }
        public string EMBSBuf { get; set; }
        public string EMBRBuf { get; set; }
        public string EMBCBuf { get; set; }
    }

    /// <summary>
    /// Scales a bound number by Scale, for example to size a column from its ListView's width. With
    /// the default Scale of 0.5, an ActualWidth of 800 becomes 400.0, and ConvertBack turns 400
    /// back into 800.
    /// </summary>
    public class ModuleConfigListViewWidthConverter : IValueConverter
    {
        /// <summary>
        /// Backing field for Scale. It is read on every Convert and ConvertBack, so changing Scale
        /// later affects only later conversions.
        /// </summary>
        private double scale;

        public ModuleConfigListViewWidthConverter()
        {
            Scale = 0.5;
        }
        /// <summary>
        /// Lets XAML or code pick a ratio other than 0.5. Any double is accepted, including 0 and
        /// negative values.
        /// </summary>
        public ModuleConfigListViewWidthConverter(double scale)
        {
            Scale = scale;
        }

        public double Scale
        {
            get
            {
                return scale;
            }

            set
            {
                scale = value;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                double v = System.Convert.ToDouble(value);
                return v * Scale;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Divides by Scale and has no catch, so unconvertible input throws to the binding engine.
        /// With Scale 0 the double division gives Infinity, or NaN for a value of 0, rather than
        /// throwing.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double v = System.Convert.ToDouble(value);
            return v / Scale;

        }
    }

    /// <summary>
    /// Plain settings holder whose properties read and write private fields directly, with no
    /// change notification. The FD-suffixed group (PrescaleFD, TimeSeg1FD, TimeSeg2FD, SJWFD and
    /// others) is a second set stored apart from Prescale/TimeSeg1/TimeSeg2/SJW. Apart from En,
    /// FDEn and TTCANEn, every setting is kept as a string.
    /// </summary>
    internal class M010CANConfigParameter
    {
        bool en;
        bool fdEn;
        bool ttcanEn;

        string name;
        string prescale;
        string timeSeg1;
        string timeSeg2;
        string sjw;
        string filterEn;
        string filterSelect;
        string fileterNum;
        string filterConfig;
        string workMode;
        string ptbSingleShotTx;
        string stbSingleShotTx;
        string stbPrioMode;

        string rxWarnLimit;
        string errorWarnLimit;
        string rxAllFrame;
        string rxOvfMode;
        string selfAck;
        string intType;
        string refMsgID;
        string refMsgIDE;
        string ntuPrescale;

        string txBufMode;
        string txEnableWindow;
        string txTriggerTime;
        string watchTriggerTime;
        string triggerType;
        string ttIntType;
        string clkSrc;

        string prescaleFD;
        string timeSeg1FD;
        string timeSeg2FD;
        string sjwFD;
        string modeFD;
        string tdcFD;
        string sspoffsetFD;

        public bool En { get => en; set => en = value; }
        public bool FDEn { get => fdEn; set => fdEn = value; }
        public bool TTCANEn { get => ttcanEn; set => ttcanEn = value; }
        public string Name { get => name; set => name = value; }
        public string Prescale { get => prescale; set => prescale = value; }
        public string TimeSeg1 { get => timeSeg1; set => timeSeg1 = value; }
        public string TimeSeg2 { get => timeSeg2; set => timeSeg2 = value; }
        public string SJW { get => sjw; set => sjw = value; }
        public string FilterEn { get => filterEn; set => filterEn = value; }
        public string FilterSelect { get => filterSelect; set => filterSelect = value; }
        /// <summary>
        /// FilterNum is backed by the field fileterNum; renaming either means keeping the other in
        /// step.
        /// </summary>
        public string FilterNum { get => fileterNum; set => fileterNum = value; }
        public string FilterConfig { get => filterConfig; set => filterConfig = value; }
        public string WorkMode { get => workMode; set => workMode = value; }
        public string PTBSingleShotTx { get => ptbSingleShotTx; set => ptbSingleShotTx = value; }
        public string STBSingleShotTx { get => stbSingleShotTx; set => stbSingleShotTx = value; }
        public string STBPrioMode { get => stbPrioMode; set => stbPrioMode = value; }
        public string RxWarnLimit { get => rxWarnLimit; set => rxWarnLimit = value; }
        public string ErrorWarnLimit { get => errorWarnLimit; set => errorWarnLimit = value; }
        public string RxAllFrame { get => rxAllFrame; set => rxAllFrame = value; }
        public string RxOvfMode { get => rxOvfMode; set => rxOvfMode = value; }
        public string SelfAck { get => selfAck; set => selfAck = value; }
        public string IntType { get => intType; set => intType = value; }
        public string RefMsgID { get => refMsgID; set => refMsgID = value; }
        public string RefMsgIDE { get => refMsgIDE; set => refMsgIDE = value; }
        public string NTUPrescale { get => ntuPrescale; set => ntuPrescale = value; }
        public string TxBufMode { get => txBufMode; set => txBufMode = value; }
        public string TxEnableWindow { get => txEnableWindow; set => txEnableWindow = value; }
        public string TxTriggerTime { get => txTriggerTime; set => txTriggerTime = value; }
        public string WatchTriggerTime { get => watchTriggerTime; set => watchTriggerTime = value; }
        public string TriggerType { get => triggerType; set => triggerType = value; }
        public string TTIntType { get => ttIntType; set => ttIntType = value; }
        public string ClkSrc { get => clkSrc; set => clkSrc = value; }
        public string PrescaleFD { get => prescaleFD; set => prescaleFD = value; }
        public string TimeSeg1FD { get => timeSeg1FD; set => timeSeg1FD = value; }
        public string TimeSeg2FD { get => timeSeg2FD; set => timeSeg2FD = value; }
        public string SJWFD { get => sjwFD; set => sjwFD = value; }
        public string ModeFD { get => modeFD; set => modeFD = value; }
        public string TdcFD { get => tdcFD; set => tdcFD = value; }
        public string SspoffsetFD { get => sspoffsetFD; set => sspoffsetFD = value; }
    }
    /// <summary>
    /// Row object for a filter list, with change notification so that WPF bindings on each field
    /// refresh. Each *En flag, brush and tooltip sits next to the value it belongs to (Mask, ID,
    /// Type). Code that validates a Mask or ID can therefore switch its colour, tooltip and enabled
    /// state through bindings without touching the controls.
    /// </summary>
    internal class CANACF : System.ComponentModel.INotifyPropertyChanged
    {
        bool en;
        string name;
        string type;
        bool typeEn;
        System.Collections.Generic.List<string> typeItems;
        string mask;
        bool maskEn;
        System.Windows.Media.SolidColorBrush maskBrush;
        System.Windows.Controls.ToolTip maskToolTip;
        string id;
        bool idEn;
        System.Windows.Media.SolidColorBrush idBrush;
        System.Windows.Controls.ToolTip idToolTip;

        public bool En
        {
            get => en;
            set
            {
                // Each setter raises PropertyChanged only when the new value differs from the old
                // one. Assigning the current value again causes no refresh.
                if (en != value)
                {
                    en = value;
                    NotifyPropertyChanged("En");
                }
            }
        }
        public string Name
        {
            get => name;
            set
            {
                // String != compares contents, so assigning a new string with the same text raises
                // nothing.
                if (name != value)
                {
                    name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        public string Type
        {
            get => type;
            set
            {
                if (type != value)
                {
                    type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }
        public bool TypeEn
        {
            get => typeEn;
            set
            {
                if (typeEn != value)
                {
                    typeEn = value;
                    NotifyPropertyChanged("TypeEn");
                }
            }
        }
        /// <summary>
        /// TypeItems, MaskBrush, MaskToolTip, IDBrush and IDToolTip are reference types without
        /// value equality, so these setters compare references.
        /// </summary>
        public System.Collections.Generic.List<string> TypeItems
        {
            get => typeItems;
            set
            {
                // Assigning a new List with the same items still notifies. Adding to or removing
                // from the existing list does not, because the reference is unchanged and
                // List<string> raises no collection events.
                if (typeItems != value)
                {
                    typeItems = value;
                    NotifyPropertyChanged("TypeItems");
                }
            }
        }
        public string Mask
        {
            get => mask;
            set
            {
                if (mask != value)
                {
                    mask = value;
                    NotifyPropertyChanged("Mask");
                }
            }
        }
        public bool MaskEn
        {
            get => maskEn;
            set
            {
                if (maskEn != value)
                {
                    maskEn = value;
                    NotifyPropertyChanged("MaskEn");
                }
            }
        }
        public System.Windows.Media.SolidColorBrush MaskBrush
        {
            get => maskBrush;
            set
            {
                if (maskBrush != value)
                {
                    maskBrush = value;
                    NotifyPropertyChanged("MaskBrush");
                }
            }
        }
        public System.Windows.Controls.ToolTip MaskToolTip
        {
            get => maskToolTip;
            set
            {
                if (maskToolTip != value)
                {
                    maskToolTip = value;
                    NotifyPropertyChanged("MaskToolTip");
                }
            }
        }
        public string ID
        {
            get => id;
            set
            {
                if (id != value)
                {
                    id = value;
                    NotifyPropertyChanged("ID");
                }
            }
        }
        public bool IDEn
        {
            get => idEn;
            set
            {
                if (idEn != value)
                {
                    idEn = value;
                    NotifyPropertyChanged("IDEn");
                }
            }
        }
        public System.Windows.Media.SolidColorBrush IDBrush
        {
            get => idBrush;
            set
            {
                if (idBrush != value)
                {
                    idBrush = value;
                    NotifyPropertyChanged("IDBrush");
                }
            }
        }
        public System.Windows.Controls.ToolTip IDToolTip
        {
            get => idToolTip;
            set
            {
                if (idToolTip != value)
                {
                    idToolTip = value;
                    NotifyPropertyChanged("IDToolTip");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The property names passed in are string literals. If a property is renamed, its literal
        /// must change too, or bindings on it stop refreshing. With no subscribers, the
        /// null-conditional call does nothing.
        /// </summary>
        public void NotifyPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
        }
    }
    /// <summary>
    /// Background for a text box holding a hexadecimal number, at most Max. With the default Max of
    /// 0xFF: "1A" is 26 and gives LightBlue, "FF" is 255 and gives LightBlue, "100" is 256 and
    /// gives Red.
    /// </summary>
    internal class M010TextBoxBackgroundBindingConverter : IValueConverter
    {
        ulong max;
        public M010TextBoxBackgroundBindingConverter()
        {
            // The default limit of 0xFF (255) is used when XAML creates the converter without
            // arguments.
            Max = 0xFF;
        }
        public M010TextBoxBackgroundBindingConverter(ulong max)
        {
            Max = max;
        }

        public ulong Max { get => max; set => max = value; }

        /// <summary>
        /// Any failure in the parse gives Red. A non-string value fails the cast, text with non-hex
        /// characters fails to parse, and text beyond 64 bits overflows. A null string gives 0
        /// under Convert.ToUInt64's rule, which passes the limit.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ulong v = 0;
            try
            {
                // Base 16 also accepts a leading "0x" or "0X", so "0x1A" and "1A" both read as 26.
                v = System.Convert.ToUInt64((string)value, 16);
            }
            catch
            {
                return Brushes.Red;
            }
            // Values up to and including Max are valid; only strictly larger values are red.
            if (v > Max)
                return Brushes.Red;
            return Brushes.LightBlue;
        }

        /// <summary>
        /// One-way only: a TwoWay or OneWayToSource binding would hit this throw.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// Tooltip companion of M010TextBoxBackgroundBindingConverter. It returns a ToolTip in exactly
    /// the cases where a background converter with the same Max returns Red, and null otherwise, so
    /// valid input shows no tooltip.
    /// </summary>
    internal class M010TextBoxToolTipBindingConverter : IValueConverter
    {
        ulong max;
        public M010TextBoxToolTipBindingConverter()
        {
            Max = 0xFF;
        }
        public M010TextBoxToolTipBindingConverter(ulong max)
        {
            Max = max;
        }

        public ulong Max { get => max; set => max = value; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ulong v = 0;
            // A new ToolTip is built on every conversion, so instances are never shared between
            // controls.
            ToolTip toolTip = new ToolTip();
            try
            {
                // The style is looked up through MainWindow.mainWindow. If that lookup fails for
                // any reason, the exception is swallowed and the tooltip keeps the default style.
                toolTip.Style = (Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            // The message is set before parsing, so both failure paths return the same text.
            // Max.ToString("X") is uppercase hex without leading zeros: 0xFF gives "0xFF" and
            // 0x1FF gives "0x1FF".
            toolTip.Content = "The value must be <= 0x" + Max.ToString("X");
            try
            {
                v = System.Convert.ToUInt64((string)value, 16);
            }
            catch
            {
                return toolTip;
            }
            if (v > Max)
                return toolTip;
            // Returning null removes any tooltip left on the control from an earlier invalid
            // value.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Background for the RTC compensation value: hexadecimal text, at most 0x1FF (9 bits). Red
    /// when invalid or too large, light blue otherwise.
    /// </summary>
    internal class M010RTCCOMPENBackgroundBindingConverter : M010TextBoxBackgroundBindingConverter
    {
        /// <summary>
        /// 0x1FF is 511, so "1FF" stays light blue and "200" (512) turns red.
        /// </summary>
        public M010RTCCOMPENBackgroundBindingConverter() : base(0x1FF) { }
    }
    /// <summary>
    /// Companion of M010RTCCOMPENBackgroundBindingConverter: a ToolTip exactly when the background
    /// is red, null otherwise.
    /// </summary>
    internal class M010RTCCOMPENToolTipBindingConverter : M010TextBoxToolTipBindingConverter
    {
        public M010RTCCOMPENToolTipBindingConverter() : base(0x1FF) { }
    }

    /// <summary>
    /// Enable flag for a CAN FD option. values[0] is the enable flag, values[1] the unit name and
    /// values[2] the MCU name; the binding must supply all three, or the index throws. The MCU name
    /// is tested with Contains, and the first branch that matches wins. For the first MCU
    /// substring, only "CAN2" with the flag set gives true. For the second, the result is always
    /// false. Any other MCU simply passes the flag through.
    /// </summary>
    internal class M020CanFDEnMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string name = System.Convert.ToString(values[1]);
            // Convert.ToString turns a null value into an empty string, so the Contains calls
            // below do not need a null check.
            string mcu = System.Convert.ToString(values[2]);
            if (mcu.Contains("HC32F4A0"))
            {
                // The name must equal "CAN2" exactly and is case-sensitive. With the flag true and
                // the name "CAN1", this returns false.
                if (System.Convert.ToBoolean(values[0]) && name == "CAN2")
                    return true;
                else
                    return false;
            }
            else if (mcu.Contains("HC32F467"))
            {
                return false;
            }
            else
            {
                if (System.Convert.ToBoolean(values[0]))
                    return true;
                else
                    return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Visibility from the bound flags, e.g. (the unit's check box, En1): Visible only when every
    /// one is true, otherwise Collapsed.
    /// </summary>
    internal class M010VisibilityMultiBindingConverter : IMultiValueConverter
    {
        /// <summary>
        /// Array.TrueForAll stops at the first false, so later values are not converted. An empty
        /// values array counts as all true and gives Visible. A null value converts to false. A
        /// value ToBoolean cannot read, such as the string "yes" or an unset binding value, throws
        /// into the catch, which gives Collapsed.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (Array.TrueForAll(values, v => System.Convert.ToBoolean(v)))
                    return Visibility.Visible;
            }
            catch
            {
            }
            return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Three-flag form of M010VisibilityMultiBindingConverter.
    /// </summary>
    internal class M010VisibilityTriBindingConverter : M010VisibilityMultiBindingConverter
    {
    }

    /// <summary>
    /// Four-flag form of M010VisibilityMultiBindingConverter.
    /// </summary>
    internal class M010VisibilityQuarBindingConverter : M010VisibilityMultiBindingConverter
    {
    }

    /// <summary>
    /// Enables the DVP sync-code panel: values[0] is the DVP check box, values[1] the sync mode.
    /// True only when the box is checked and the mode is "SW" (embedded sync codes).
    /// </summary>
    internal class M020DvpSWEnMultiBindingConverter : IMultiValueConverter
    {
        /// <summary>
        /// &amp;&amp; short-circuits: values[1] is read only when values[0] is true. With (true,
        /// "SW") the result is true. With (true, "sw") it is false, because the comparison is
        /// case-sensitive. A conversion failure or a missing index is caught and gives false.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return System.Convert.ToBoolean(values[0]) && System.Convert.ToString(values[1]) == "SW";
            }
            catch
            {
                return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Enables the DVP crop panel: values[0] is the DVP check box, values[1] the crop setting.
    /// True only when the box is checked and cropping is "ENABLE".
    /// </summary>
    internal class M020DvpCropEnMultiBindingConverter : IMultiValueConverter
    {
        /// <summary>
        /// Same pattern as the sync-code converter, with "ENABLE" as the required text.
        /// Short-circuit, exact case-sensitive match, and false on any exception all apply here
        /// too.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return System.Convert.ToBoolean(values[0]) && System.Convert.ToString(values[1]) == "ENABLE";
            }
            catch
            {
                return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Plain settings holder with direct field-backed properties and no notification. En and
    /// BlankWindowEn are bools, while OutEn, IEn and CMPOE are stored as strings like the other
    /// settings. The property OutDetextEdge is backed by outDetectEdge; keep the spelling as it is
    /// wherever the name is used.
    /// </summary>
    internal class M010CMPConfigParameter
    {
        string name;
        bool en;
        string workMode;
        string positiveInput;
        string negativeInput;
        string outPolarity;
        string outDetectEdge;
        string outFilter;
        string scanMode;
        string scanSrc;
        string scanStable;
        string scanPeriod;
        string cmpOE;
        string outEn;
        string iEn;

        bool blankWindowEn;
        string blankWindowSrc;
        string blankWindowMode;
        string blankWindowValidLevel;
        string blankWindowValidEdge;
        string blankWindowMaskWidth;
        string blankWindowOutLevel;

        string winINP;
        string winVolLow;
        string winVolHigh;

        public string Name { get => name; set => name = value; }
        public bool En { get => en; set => en = value; }
        public string WorkMode { get => workMode; set => workMode = value; }
        public string PositiveInput { get => positiveInput; set => positiveInput = value; }
        public string NegativeInput { get => negativeInput; set => negativeInput = value; }
        public string OutPolarity { get => outPolarity; set => outPolarity = value; }
        public string OutDetextEdge { get => outDetectEdge; set => outDetectEdge = value; }
        public string OutFilter { get => outFilter; set => outFilter = value; }
        public string ScanMode { get => scanMode; set => scanMode = value; }
        public string ScanSrc { get => scanSrc; set => scanSrc = value; }
        public string ScanStable { get => scanStable; set => scanStable = value; }
        public string ScanPeriod { get => scanPeriod; set => scanPeriod = value; }
        public string CMPOE { get => cmpOE; set => cmpOE = value; }
        public string OutEn { get => outEn; set => outEn = value; }
        public string IEn { get => iEn; set => iEn = value; }
        public bool BlankWindowEn { get => blankWindowEn; set => blankWindowEn = value; }
        public string BlankWindowSrc { get => blankWindowSrc; set => blankWindowSrc = value; }
        public string BlankWindowMode { get => blankWindowMode; set => blankWindowMode = value; }
        public string BlankWindowValidLevel { get => blankWindowValidLevel; set => blankWindowValidLevel = value; }
        public string BlankWindowValidEdge { get => blankWindowValidEdge; set => blankWindowValidEdge = value; }
        public string BlankWindowMaskWidth { get => blankWindowMaskWidth; set => blankWindowMaskWidth = value; }
        public string BlankWindowOutLevel { get => blankWindowOutLevel; set => blankWindowOutLevel = value; }
        public string WinINP { get => winINP; set => winINP = value; }
        public string WinVolLow { get => winVolLow; set => winVolLow = value; }
        public string WinVolHigh { get => winVolHigh; set => winVolHigh = value; }
    }

    /// <summary>
    /// Plain settings holder for a converter unit and its channels. The class does not create
    /// M020DACChConfigParameters: the list stays null until a caller assigns one, so code that
    /// walks it must check for null or fill it first.
    /// </summary>
    internal class M020DACConfigParameter
    {
        bool en;
        string name;
        string workMode;
        string align;
        string adcPrioEn;
        string adcPrioSelc;
        System.Collections.Generic.List<M020DACChConfigParameter> m020DACChConfigParameters;
        string data1;
        string data2;

        public bool En { get => en; set => en = value; }
        public string Name { get => name; set => name = value; }
        public string WorkMode { get => workMode; set => workMode = value; }
        public string Align { get => align; set => align = value; }
        public string AdcPrioEn { get => adcPrioEn; set => adcPrioEn = value; }
        public string AdcPrioSelc { get => adcPrioSelc; set => adcPrioSelc = value; }
        public System.Collections.Generic.List<M020DACChConfigParameter> M020DACChConfigParameters { get => m020DACChConfigParameters; set => m020DACChConfigParameters = value; }
        public string Data1 { get => data1; set => data1 = value; }
        public string Data2 { get => data2; set => data2 = value; }

    }
    /// <summary>
    /// Per-channel settings stored in M020DACConfigParameter's list. En is a bool, while OutEn and
    /// AmpEn are kept as strings.
    /// </summary>
    internal class M020DACChConfigParameter
    {
        bool en;
        string name;
        string data;
        string src;
        string outEn;
        string ampEn;

        public bool En { get => en; set => en = value; }
        public string Name { get => name; set => name = value; }
        public string Data { get => data; set => data = value; }
        public string Src { get => src; set => src = value; }
        public string OutEn { get => outEn; set => outEn = value; }
        public string AmpEn { get => ampEn; set => ampEn = value; }

    }
}
