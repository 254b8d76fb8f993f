/*
 * Holds the bindable state of one ADC channel row, plus two value converters for its SST cell.
 * Every public property has a private backing field. Its setter compares the new value with the
 * stored one. Only when they differ does it store the value and call NotifyPropertyChanged with
 * the property's own name, so a repeated assignment raises nothing. No setter validates its value
 * or touches another property, so a value and its ...En flag can be set in either order. The two
 * converters add nothing to their DMA base classes but the limit 255 given to the base
 * constructors.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PinConfig
{
    /// <summary>
    /// One row of the ADC channel table: the channel, its pin mapping and its sequence/AVG/AWD/SST
    /// choices, each with the flag that enables its cell. The window fills PinNameX ("ADC1_PIN_PA3")
    /// and PinNameNum ("CH3") when a pin is chosen. Saving and loading walk every public property by
    /// name, so each one is an attribute of the saved row.
    /// </summary>
    class ADCCH : INotifyPropertyChanged
    {
        /// <summary>
        /// Each backing field starts at its type default: false for the flags, null for the strings
        /// and PinNameItems. It keeps that value until its setter is called.
        /// </summary>
        private string ch;
        private bool en;
        private bool cbEn;
        private string cbName;
        private string pinName;
        private bool pinNameEn;
        /// <summary>
        /// Holds the choices offered for PinName; nothing in the class checks that PinName is one
        /// of them.
        /// </summary>
        private ObservableCollection<string> pinNameItems;
        private string pinNameX;
        private string pinNameNum;
        private bool seqA;
        private bool seqAEn;
        private bool seqB;
        private bool seqBEn;
        private bool avg;
        private bool avgEn;
        private bool awd;
        private bool awdEn;
        private bool awd1;
        private bool awd1En;
        private string sst;
        private bool sstEn;

        public string Ch
        {
            get { return ch; }
            set
            {
                // String != compares text, so assigning equal text, or null over null, stores
                // nothing and raises no event.
                if (ch != value)
                {
                    ch = value;
                    // The name passed must match the property name exactly, since listeners match
                    // on it; a misspelt name leaves bound controls showing the old value.
                    this.NotifyPropertyChanged("Ch");
                }
            }
        }

        public bool En
        {
            get { return en; }
            set
            {
                if (en != value)
                {
                    // The bool flags follow the same rule: only a flip from false to true or back
                    // notifies.
                    en = value;
                    this.NotifyPropertyChanged("En");
                }
            }
        }

        /// <summary>
        /// CbEn and CbName are stored like the rest; no setter here ties one to the other.
        /// </summary>
        public bool CbEn
        {
            get { return cbEn; }
            set
            {
                if (cbEn != value)
                {
                    cbEn = value;
                    this.NotifyPropertyChanged("CbEn");
                }
            }
        }

        public string CbName
        {
            get { return cbName; }
            set
            {
                if (cbName != value)
                {
                    cbName = value;
                    this.NotifyPropertyChanged("CbName");
                }
            }
        }

        public string PinName
        {
            get { return pinName; }
            set
            {
                if (pinName != value)
                {
                    pinName = value;
                    this.NotifyPropertyChanged("PinName");
                }
            }
        }

        /// <summary>
        /// Like every ...En flag here, PinNameEn is only stored and announced; turning it off does
        /// not clear PinName, so the old pin stays in the row.
        /// </summary>
        public bool PinNameEn
        {
            get { return pinNameEn; }
            set
            {
                if (pinNameEn != value)
                {
                    pinNameEn = value;
                    this.NotifyPropertyChanged("PinNameEn");
                }
            }
        }

        public ObservableCollection<string> PinNameItems
        {
            get { return pinNameItems; }
            set
            {
                // For the collection, != compares references. A new collection notifies even with
                // equal contents, while edits to the current one raise only its own
                // CollectionChanged, not PinNameItems.
                if (pinNameItems != value)
                {
                    pinNameItems = value;
                    this.NotifyPropertyChanged("PinNameItems");
                }
            }
        }

        public string PinNameX
        {
            get { return pinNameX; }
            set
            {
                if (pinNameX != value)
                {
                    // PinNameX and PinNameNum are plain strings; setting PinName does not update
                    // them here.
                    pinNameX = value;
                    this.NotifyPropertyChanged("PinNameX");
                }
            }
        }

        public string PinNameNum
        {
            get { return pinNameNum; }
            set
            {
                if (pinNameNum != value)
                {
                    pinNameNum = value;
                    this.NotifyPropertyChanged("PinNameNum");
                }
            }
        }

        /// <summary>
        /// SeqA and SeqB are separate flags; nothing here stops both being true at once.
        /// </summary>
        public bool SeqA
        {
            get { return seqA; }
            set
            {
                if (seqA != value)
                {
                    seqA = value;
                    this.NotifyPropertyChanged("SeqA");
                }
            }
        }

        public bool SeqAEn
        {
            get { return seqAEn; }
            set
            {
                if (seqAEn != value)
                {
                    seqAEn = value;
                    this.NotifyPropertyChanged("SeqAEn");
                }
            }
        }

        public bool SeqB
        {
            get { return seqB; }
            set
            {
                if (seqB != value)
                {
                    seqB = value;
                    this.NotifyPropertyChanged("SeqB");
                }
            }
        }

        public bool SeqBEn
        {
            get { return seqBEn; }
            set
            {
                if (seqBEn != value)
                {
                    seqBEn = value;
                    this.NotifyPropertyChanged("SeqBEn");
                }
            }
        }

        public bool Avg
        {
            get { return avg; }
            set
            {
                if (avg != value)
                {
                    avg = value;
                    this.NotifyPropertyChanged("Avg");
                }
            }
        }

        public bool AvgEn
        {
            get { return avgEn; }
            set
            {
                if (avgEn != value)
                {
                    avgEn = value;
                    this.NotifyPropertyChanged("AvgEn");
                }
            }
        }

        public bool Awd
        {
            get { return awd; }
            set
            {
                if (awd != value)
                {
                    awd = value;
                    this.NotifyPropertyChanged("Awd");
                }
            }
        }

        public bool AwdEn
        {
            get { return awdEn; }
            set
            {
                if (awdEn != value)
                {
                    awdEn = value;
                    this.NotifyPropertyChanged("AwdEn");
                }
            }
        }

        /// <summary>
        /// Awd1 and Awd1En are stored apart from Awd and AwdEn, so the two pairs can differ.
        /// </summary>
        public bool Awd1
        {
            get { return awd1; }
            set
            {
                if (awd1 != value)
                {
                    awd1 = value;
                    this.NotifyPropertyChanged("Awd1");
                }
            }
        }

        public bool Awd1En
        {
            get { return awd1En; }
            set
            {
                if (awd1En != value)
                {
                    awd1En = value;
                    this.NotifyPropertyChanged("Awd1En");
                }
            }
        }

        /// <summary>
        /// Sst is kept as text, so any string, numeric or not, is stored unchanged.
        /// </summary>
        public string Sst
        {
            get { return sst; }
            set
            {
                if (sst != value)
                {
                    sst = value;
                    this.NotifyPropertyChanged("Sst");
                }
            }
        }

        public bool SstEn
        {
            get { return sstEn; }
            set
            {
                if (sstEn != value)
                {
                    sstEn = value;
                    this.NotifyPropertyChanged("SstEn");
                }
            }
        }

        /// <summary>
        /// Null while nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propName)
        {
            // With no subscriber the call is skipped; otherwise every handler receives this row as
            // sender and the given name.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }


    /// <summary>
    /// Background for a channel's SST (sampling time) text: red above 255, light blue otherwise.
    /// </summary>
    class M010AdcChSstBackgroundBindingConverter : M010DmaMaxBackgroundBindingConverter
    {
        /// <summary>
        /// The 255 passed to the base constructor is this class's only content; changing it moves
        /// the threshold for the SST column alone.
        /// </summary>
        public M010AdcChSstBackgroundBindingConverter() : base(255) { }
    }


    /// <summary>
    /// Companion of M010AdcChSstBackgroundBindingConverter: a ToolTip exactly when the background
    /// is red, null otherwise.
    /// </summary>
    class M010AdcChSstToolTipBindingConverter : M010DmaMaxToolTipBindingConverter
    {
        /// <summary>
        /// Must be given the same limit as the background converter above, or tooltips and red
        /// cells stop lining up.
        /// </summary>
        public M010AdcChSstToolTipBindingConverter() : base(255) { }
    }
}
