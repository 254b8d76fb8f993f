/*
 * Holds the editable settings of a DMA channel as a bindable model, plus WPF value converters that
 * color, add tooltips to and enable the inputs for those settings. DMAConfig stores each setting
 * as a string, a flag or a list of choices. It raises PropertyChanged only when a setter receives
 * a different value, so bound controls refresh only on real changes. DMAEn is a plain set of flags
 * with no change notification. The two max converters parse a bound number and flag it when it is
 * above the limit given to their constructor: one returns a red or light blue brush, the other a
 * tooltip or null. The multi-value enable converters return true only when every bound value
 * converts to true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Globalization;

/*
***************************DMA CONFIG PARAMETER*****************************
*/
namespace PinConfig
{
    /// <summary>
    /// Bindable model of the channel settings. Every property setter follows one pattern: it stores
    /// the value and calls NotifyPropertyChanged with the property's own name only when the new
    /// value differs, so a WPF binding re-reads the property only after a real change.
    /// </summary>
    class DMAConfig : INotifyPropertyChanged
    {
       
        //---chX  parameter----------------
        private string ch;
        private string dmaX;
        private string chX;
        private bool en;
        private string startTri;
        /// <summary>
        /// List fields keep the List object that was assigned, not a copy, so a caller that later
        /// edits that list also changes what this object holds.
        /// </summary>
        private List<string> triItmes;
        private bool bcInt;
        private bool tcInt;
        private bool errInt;

        //---dmaX  parameter-------------------
        private string sar;
        private string dar;
        private string dataWidth;
        private List<string> dataWidthItems;
        private string bc;
        private string tc;
        private string srcInc;
        private string desInc;
        private List<string> incItems;

        private string rptMode;
        private List<string> modeItems;
        private string srpt;
        private bool srptEn;
        private string drpt;
        private bool drptEn;

        private string nsMode;
        private string snscnt;
        private string soffset;
        private bool snsEn;
        private string dnscnt;
        private string doffset;
        private bool dnsEn;

        private bool llpEn;
        private string llpMode;
        private List<string> llpModeItems;
        private string llpSar;
        private string llpDar;
        private string llpDt;
        private string llpRpt;
        private string llpSns;
        private string llpDns;
        private string llp;
        private string llpCh;

        //----------RC----------
        private bool rcEn;
        private string rcCnt;
        private string rcSar;
        private string rcDar;
        private List<string> rcCntModeItems;
        private List<string> rcAddrModeItems;
        private string rcTri;
        #region
        /// <summary>
        /// The != test is ordinal string equality. Assigning the same text again, e.g. "1" over
        /// "1", raises nothing, while "a" over "A" raises PropertyChanged("Ch").
        /// </summary>
        public string Ch
        {
            get { return ch; }
            set
            {
                if (ch!=value)
                {
                    ch = value;
                    // The name passed must match the property name exactly; if this string and the
                    // property name diverged, a binding on Ch would stop refreshing.
                    NotifyPropertyChanged("Ch");
                }
            }

        }

        /// <summary>
        /// DmaX, ChX and Ch are separate values; changing one neither updates nor announces the
        /// others.
        /// </summary>
        public string DmaX
        {
            get { return dmaX; }
            set
            {
                if (dmaX != value)
                {
                    dmaX = value;
                    NotifyPropertyChanged("DmaX");
                }
            }

        }

        public string ChX
        {
            get { return chX; }
            set
            {
                if (chX != value)
                {
                    chX = value;
                    NotifyPropertyChanged("ChX");
                }
            }

        }

        /// <summary>
        /// For a flag, only a real toggle notifies; setting true when the flag is already true
        /// leaves listeners untouched.
        /// </summary>
        public bool En
        {
            get { return en; }
            set
            {
                if (en != value)
                {
                    en = value;
                    NotifyPropertyChanged("En");
                }
            }

        }

        public string StartTri
        {
            get { return startTri; }
            set
            {
                if (startTri != value)
                {
                    startTri = value;
                    NotifyPropertyChanged("StartTri");
                }
            }

        }

        /// <summary>
        /// Compared by reference. Assigning a new list with the same entries still raises TriItmes,
        /// but adding to or removing from the current list in place raises nothing, so the change
        /// is not announced to bound controls.
        /// </summary>
        public List<string> TriItmes
        {
            get { return triItmes; }
            set
            {
                if (triItmes != value)
                {
                    triItmes = value;
                    // The event name keeps the TriItmes spelling of the property; the two must
                    // change together.
                    NotifyPropertyChanged("TriItmes");
                }
            }

        }

        public bool BcInt
        {
            get { return bcInt; }
            set
            {
                if (bcInt != value)
                {
                    bcInt = value;
                    NotifyPropertyChanged("BcInt");
                }
            }

        }

        public bool TcInt
        {
            get { return tcInt; }
            set
            {
                if (tcInt != value)
                {
                    tcInt = value;
                    NotifyPropertyChanged("TcInt");
                }
            }

        }

        public bool ErrInt
        {
            get { return errInt; }
            set
            {
                if (errInt != value)
                {
                    errInt = value;
                    NotifyPropertyChanged("ErrInt");
                }
            }

        }

        /// <summary>
        /// Address-like values such as Sar and Dar are text, so "0x20000000" and "20000000" count
        /// as different values here and switching between them raises Sar.
        /// </summary>
        public string Sar
        {
            get { return sar; }
            set
            {
                if (sar != value)
                {
                    sar = value;
                    NotifyPropertyChanged("Sar");
                }
            }

        }

        public string Dar
        {
            get { return dar; }
            set
            {
                if (dar != value)
                {
                    dar = value;
                    NotifyPropertyChanged("Dar");
                }
            }

        }

        public string DataWidth
        {
            get { return dataWidth; }
            set
            {
                if (dataWidth != value)
                {
                    dataWidth = value;
                    NotifyPropertyChanged("DataWidth");
                }
            }

        }

        /// <summary>
        /// Same reference rule as TriItmes: only assigning a different list object is announced.
        /// </summary>
        public List<string> DataWidthItems
        {
            get { return dataWidthItems; }
            set
            {
                if (dataWidthItems != value)
                {
                    dataWidthItems = value;                   
                    NotifyPropertyChanged("DataWidthItems");
                }
            }

        }


        /// <summary>
        /// Bc and Tc are independent strings; no setter here relates one count to the other or to
        /// DataWidth.
        /// </summary>
        public string Bc
        {
            get { return bc; }
            set
            {
                if (bc != value)
                {
                    bc = value;
                    NotifyPropertyChanged("Bc");
                }
            }

        }

        public string Tc
        {
            get { return tc; }
            set
            {
                if (tc != value)
                {
                    tc = value;
                    NotifyPropertyChanged("Tc");
                }
            }

        }

        public string SrcInc
        {
            get { return srcInc; }
            set
            {
                if (srcInc != value)
                {
                    srcInc = value;
                    NotifyPropertyChanged("SrcInc");
                }
            }

        }

        public string DesInc
        {
            get { return desInc; }
            set
            {
                if (desInc != value)
                {
                    desInc = value;
                    NotifyPropertyChanged("DesInc");
                }
            }

        }

        public List<string> IncItems
        {
            get { return incItems; }
            set
            {
                if (incItems != value)
                {
                    incItems = value;
                    NotifyPropertyChanged("IncItems");
                }
            }

        }



        /// <summary>
        /// RptMode, the Srpt and Drpt values and their SrptEn and DrptEn flags are independent
        /// properties. Setting a flag neither clears nor checks the matching value.
        /// </summary>
        public string RptMode
        {
            get { return rptMode; }
            set
            {
                if (rptMode != value)
                {
                    rptMode = value;
                    NotifyPropertyChanged("RptMode");
                }
            }

        }
        public List<string> ModeItems
        {
            get { return modeItems; }
            set
            {
                if (modeItems != value)
                {
                    modeItems = value;
                    NotifyPropertyChanged("ModeItems");
                }
            }

        }


        public string Srpt
        {
            get { return srpt; }
            set
            {
                if (srpt != value)
                {
                    srpt = value;
                    NotifyPropertyChanged("Srpt");
                }
            }

        }

        public bool SrptEn
        {
            get { return srptEn; }
            set
            {
                if (srptEn != value)
                {
                    srptEn = value;
                    NotifyPropertyChanged("SrptEn");
                }
            }

        }

        public string Drpt
        {
            get { return drpt; }
            set
            {
                if (drpt != value)
                {
                    drpt = value;
                    NotifyPropertyChanged("Drpt");
                }
            }

        }

        public bool DrptEn
        {
            get { return drptEn; }
            set
            {
                if (drptEn != value)
                {
                    drptEn = value;
                    NotifyPropertyChanged("DrptEn");
                }
            }

        }



        /// <summary>
        /// NsMode, Snscnt/Soffset, Dnscnt/Doffset and the SnsEn/DnsEn flags never touch one another
        /// in their setters, so keeping them consistent is up to the code that sets them.
        /// </summary>
        public string NsMode
        {
            get { return nsMode; }
            set
            {
                if (nsMode != value)
                {
                    nsMode = value;
                    NotifyPropertyChanged("NsMode");
                }
            }

        }

        public string Snscnt
        {
            get { return snscnt; }
            set
            {
                if (snscnt != value)
                {
                    snscnt = value;
                    NotifyPropertyChanged("Snscnt");
                }
            }

        }


        public string Soffset
        {
            get { return soffset; }
            set
            {
                if (soffset != value)
                {
                    soffset = value;
                    NotifyPropertyChanged("Soffset");
                }
            }

        }

        public bool SnsEn
        {
            get { return snsEn; }
            set
            {
                if (snsEn != value)
                {
                    snsEn = value;
                    NotifyPropertyChanged("SnsEn");
                }
            }

        }

        public string Dnscnt
        {
            get { return dnscnt; }
            set
            {
                if (dnscnt != value)
                {
                    dnscnt = value;
                    NotifyPropertyChanged("Dnscnt");
                }
            }

        }

        public string Doffset
        {
            get { return doffset; }
            set
            {
                if (doffset != value)
                {
                    doffset = value;
                    NotifyPropertyChanged("Doffset");
                }
            }

        }

        public bool DnsEn
        {
            get { return dnsEn; }
            set
            {
                if (dnsEn != value)
                {
                    dnsEn = value;
                    NotifyPropertyChanged("DnsEn");
                }
            }

        }

      
        

        /// <summary>
        /// Turning LlpEn off leaves LlpMode and the other Llp values as they were; only LlpEn is
        /// announced.
        /// </summary>
        public bool LlpEn
        {
            get { return llpEn; }
            set
            {
                if (llpEn != value)
                {
                    llpEn = value;
                    NotifyPropertyChanged("LlpEn");
                }
            }

        }

        public string LlpMode
        {
            get { return llpMode; }
            set
            {
                if (llpMode != value)
                {
                    llpMode = value;
                    NotifyPropertyChanged("LlpMode");
                }
            }

        }

        public List<string> LlpModeItems
        {
            get { return llpModeItems; }
            set
            {
                if (llpModeItems != value)
                {
                    llpModeItems = value;
                    NotifyPropertyChanged("LlpModeItems");
                }
            }

        }



        public string LlpSar
        {
            get { return llpSar; }
            set
            {
                if (llpSar != value)
                {
                    llpSar = value;
                    NotifyPropertyChanged("LlpSar");
                }
            }

        }

        public string LlpDar
        {
            get { return llpDar; }
            set
            {
                if (llpDar != value)
                {
                    llpDar = value;
                    NotifyPropertyChanged("LlpDar");
                }
            }

        }

        public string LlpDt
        {
            get { return llpDt; }
            set
            {
                if (llpDt != value)
                {
                    llpDt = value;
                    NotifyPropertyChanged("LlpDt");
                }
            }

        }

        public string LlpRpt
        {
            get { return llpRpt; }
            set
            {
                if (llpRpt != value)
                {
                    llpRpt = value;
                    NotifyPropertyChanged("LlpRpt");
                }
            }

        }

        public string LlpSns
        {
            get { return llpSns; }
            set
            {
                if (llpSns != value)
                {
                    llpSns = value;
                    NotifyPropertyChanged("LlpSns");
                }
            }

        }

        public string LlpDns
        {
            get { return llpDns; }
            set
            {
                if (llpDns != value)
                {
                    llpDns = value;
                    NotifyPropertyChanged("LlpDns");
                }
            }

        }

        public string Llp
        {
            get { return llp; }
            set
            {
                if (llp != value)
                {
                    llp = value;
                    NotifyPropertyChanged("Llp");
                }
            }

        }

        public string LlpCh
        {
            get { return llpCh; }
            set
            {
                if (llpCh != value)
                {
                    llpCh = value;
                    NotifyPropertyChanged("LlpCh");
                }
            }

        }





        //---M019 RC-------------------



        public bool RcEn
        {
            get { return rcEn; }
            // RcEn is independent of En: each has its own field and notification, and neither
            // setter reads the other.
            set
            {
                if (rcEn != value)
                {
                    rcEn = value;
                    NotifyPropertyChanged("RcEn");
                }
            }
        }


        public string RcCnt
        {
            get { return rcCnt; }
            set
            {
                if (rcCnt != value)
                {
                    rcCnt = value;
                    NotifyPropertyChanged("RcCnt");
                }
            }

        }

        public string RcSar
        {
            get { return rcSar; }
            set
            {
                if (rcSar != value)
                {
                    rcSar = value;
                    NotifyPropertyChanged("RcSar");
                }
            }

        }

        public string RcDar
        {
            get { return rcDar; }
            set
            {
                if (rcDar != value)
                {
                    rcDar = value;
                    NotifyPropertyChanged("RcDar");
                }
            }

        }

        /// <summary>
        /// The two RC choice lists are separate, and each is announced only when a different list
        /// object is assigned.
        /// </summary>
        public List<string> RcCntModeItems
        {
            get { return rcCntModeItems; }
            set
            {
                if (rcCntModeItems != value)
                {
                    rcCntModeItems = value;
                    NotifyPropertyChanged("RcCntModeItems");
                }
            }
        }

        public List<string> RcAddrModeItems
        {
            get { return rcAddrModeItems; }
            set
            {
                if (rcAddrModeItems != value)
                {
                    rcAddrModeItems = value;
                    NotifyPropertyChanged("RcAddrModeItems");
                }
            }
        }

        public string RcTri
        {
            get { return rcTri; }
            set
            {
                if (rcTri != value)
                {
                    rcTri = value;
                    NotifyPropertyChanged("RcTri");
                }
            }

        }


#endregion
       
        /// <summary>
        /// Raised by NotifyPropertyChanged; WPF bindings subscribe to it when a DMAConfig is a
        /// binding source.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Public, so callers can raise the event for any name; with no subscriber, the null check
        /// makes the call do nothing.
        /// </summary>
        public void NotifyPropertyChanged(String propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
       


    }




    /// <summary>
    /// Plain holder of enable flags and an RcTri string. Setters only store the value and send no
    /// change notification, so a control bound to these properties does not refresh when code
    /// changes them.
    /// </summary>
    class DMAEn
    {
        private bool dma1En;
        private bool dma2En;
        private bool rptEn;
        private bool nsEn;
        private bool llpEn;

        //M019 AddRC
        private bool dma1RcEn;
        private bool dma2RcEn;
        private string rcTri;

        public bool Dma1En
        {
            get { return dma1En; }
            set { dma1En = value; }
        }

        public bool Dma2En
        {
            get { return dma2En; }
            set { dma2En = value; }
        }

        public bool RptEn
        {
            get { return rptEn; }
            set { rptEn = value; }
        }

        public bool NsEn
        {
            get { return nsEn; }
            set { nsEn = value; }
        }

        public bool LlpEn
        {
            get { return llpEn; }
            set { llpEn = value; }
        }



        public bool Dma1RcEn
        {
            get { return dma1RcEn; }
            set { dma1RcEn = value; }
        }

        public bool Dma2RcEn
        {
            get { return dma2RcEn; }
            set { dma2RcEn = value; }
        }

        public string RcTri
        {
            get { return rcTri; }
            set { rcTri = value; }
        }

    }


    /// <summary>
    /// Returns a red brush when the bound value converts to an integer above the limit passed to
    /// the constructor, otherwise light blue. For example, with a limit of 255, 300 gives red and
    /// 255 gives light blue.
    /// </summary>
    class M010DmaMaxBackgroundBindingConverter : System.Windows.Data.IValueConverter
    {
        private int maxValue;
        /// <summary>
        /// Reads and writes the same limit the constructor sets; a change affects only conversions
        /// that run afterwards.
        /// </summary>
        public int MaxValu
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        public M010DmaMaxBackgroundBindingConverter(int maxValue)
        {
            this.maxValue = maxValue;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // If ToInt32 throws, e.g. for the text "abc", number stays 0, so the result is light
            // blue for any limit of 0 or more.
            int number = 0;
            try
            {
                // Convert.ToInt32 rounds a fractional number to the nearest integer, with ties
                // going to the even one, so 255.5 becomes 256 and shows red against a limit of
                // 255.
                number = System.Convert.ToInt32(value);
            }
            catch { }

            // Strictly greater, so a value equal to the limit is accepted.
            if (number > maxValue)
                return Brushes.Red;
            else
                return Brushes.LightBlue;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: a binding that tries to write back through this converter throws.
            throw new NotImplementedException();
        }

    }


    /// <summary>
    /// Same parse and limit as the background converter, but it returns a tooltip naming the limit
    /// when the value is above it, and null, meaning no tooltip, otherwise.
    /// </summary>
    class M010DmaMaxToolTipBindingConverter : System.Windows.Data.IValueConverter
    {
        private int maxValue;
        public int MaxValu
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        public M010DmaMaxToolTipBindingConverter(int maxValue)
        {
            this.maxValue = maxValue;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int number = 0;
            try
            {
                // Unparsable input leaves number at 0, so no tooltip appears for it when the limit
                // is 0 or more.
                number = System.Convert.ToInt32(value);
            }
            catch { }

            // A new ToolTip is built on every call, even when null is returned.
            System.Windows.Controls.ToolTip toolTip = new System.Windows.Controls.ToolTip();            


            try
            {
                // Takes the style from the main window's resources; if the lookup throws, for
                // example because the key is absent, the tooltip keeps its default look.
                toolTip.Style = (Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");

            }
            catch
            { 
                
            }
            // For example, with a limit of 255 the text reads "The value must be <= 255".
            toolTip.Content = "The value must be <= " + maxValue.ToString();

            if (number > maxValue)
                return toolTip;
            else
                return null;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }

    /// <summary>
    /// IsEnabled from the bound flags, e.g. (the section's check box, the row's own enable): true
    /// only when every one is true. A value that is not a flag counts as false.
    /// </summary>
    class M010DmaEnMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        /// <summary>
        /// For example, (true, "True") gives true because Convert.ToBoolean parses the text, and
        /// (true, false) gives false. An empty values array gives true, since TrueForAll has
        /// nothing to test.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return Array.TrueForAll(values, v => System.Convert.ToBoolean(v));
            }
            catch
            {
                // Reached when any value cannot be turned into a bool, such as the text "yes" or
                // an object that is not convertible; the whole result is then false.
                return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            // One-way only: writing back through this converter throws.
            throw new NotImplementedException();
        }
    }


    /// <summary>
    /// Three-flag form of M010DmaEnMultiBindingConverter: true only when all three are true.
    /// </summary>
    class M010DmaEn3MultiBindingConverter : M010DmaEnMultiBindingConverter
    {
    }

}
