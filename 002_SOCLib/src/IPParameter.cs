using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace SOCLib
{
    ///<summary>
    ///IPPanel Custom Observable Parameter class
    /// </summary>
    public class IPParameter : INotifyPropertyChanged
    {
        #region private members
        ///<summary>
        ///Variable to store paramter name
        /// </summary>
        private string name;
        ///<summary>
        ///Variable to store paramter value
        /// </summary>
        private string value;
        /// <summary>
        /// Variale to store buffer value
        /// </summary>
        private string valueBuf;
        /// <summary>
        /// Variable for double buffered value
        /// </summary>
        private string valueBufBuf;
        ///<summary>
        ///Variable to store selection items
        /// </summary>
        private ObservableCollection<string> selectedValueItems;
        ///<summary>
        ///Variable to store value items
        /// </summary>
        private ObservableCollection<string> valueItems;
        /// <summary>
        /// Valuer to store buffer items
        /// </summary>
        private ObservableCollection<string> valueBufItems;
        /// <summary>
        /// Variable to store paramter value enable or disable 
        /// </summary>
        private bool valueEn;
        /// <summary>
        /// Variable to store double buffer value enable or disable 
        /// </summary>
        private bool valueBufBufEn;
        /// <summary>
        /// Variable to store buffer value visibility
        /// </summary>
        private Visibility valueBufEn;
        /// <summary>
        /// Variable to store configure brush
        /// </summary>
        private SolidColorBrush brush;
        /// <summary>
        /// Variable to store tooltip associated with parameter
        /// </summary>
        private ToolTip paraToolTip;
        #endregion

        #region please use default constructor
        /// <summary>
        /// Default Constructor 
        /// </summary>
        public IPParameter():base() { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="valueItems">ObservableCollection<string> , value items selection</param>
        /// <param name="valueEn">bool ,value enable or disable (greyed)</param>
        public IPParameter(string name, string value, ObservableCollection<string> valueItems, bool valueEn) : base()
        {
            // Fields are assigned directly, not through the setters, so construction raises no
            // PropertyChanged for them. SelectedValueItems stays null here, and Brush is never
            // set, so it is null rather than Gainsboro.
            this.name = name; this.value = value; this.valueItems = valueItems;this.valueEn = valueEn;
            // Hidden, unlike Collapsed, hides the buffer field but keeps its layout space.
            this.valueBufEn = System.Windows.Visibility.Hidden;
            // The backing field starts false, so this setter raises one PropertyChanged; no
            // handler can be attached yet, so only the flag changes.
            ValueBufBufEn = true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="selectedValueItems">ObservableCollection<string> , value item to select</param>
        /// <param name="valueItems">ObservableCollection<string> , value items selection</param>
        /// <param name="valueEn">bool ,value enable or disable (greyed)</param>
        public IPParameter(string name, string value, ObservableCollection<string> selectedValueItems, ObservableCollection<string> valueItems, bool valueEn) : base()
        {
            // Both lists are stored by reference, so later changes the caller makes to either
            // collection show through this parameter.
            this.name = name; this.value = value; this.selectedValueItems = selectedValueItems; this.valueItems = valueItems; this.valueEn = valueEn;
            this.valueBufEn = System.Windows.Visibility.Hidden;
            ValueBufBufEn = true;
        }

        /// <summary>
        /// Constructor, Initializes paramter name, value, selected value items, items and enable
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="selectedValueItems">ObservableCollection<string> , value item to select</param>
        /// <param name="valueItems">ObservableCollection<string> , value items selection</param>
        public IPParameter(string name, string value, ObservableCollection<string> selectedValueItems,
            ObservableCollection<string> valueItems) : base()
        {
            // Unlike the five-argument form, the value is always enabled here.
            this.name = name; this.value = value; this.selectedValueItems = selectedValueItems; this.valueItems = valueItems; valueEn = true;
            this.valueBufEn = System.Windows.Visibility.Hidden;
            ValueBufBufEn = true;
        }

        /// <summary>
        /// Constructor, Initializes paramter name, value, items and adds default enable
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="valueItems">ObservableCollection<string> , value items</param>
        public IPParameter(string name, string value, ObservableCollection<string> valueItems)
            : base()
        {
            // Brush goes through its setter, so it starts as Gainsboro instead of null. Assigning
            // null to ParaToolTip raises nothing because the field is already null.
            this.name = name; this.value = value; this.valueItems = valueItems; valueEn = true;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            this.valueBufEn = System.Windows.Visibility.Hidden;
            ValueBufBufEn = true;
        }

        /// <summary>
        /// Constructor, Initializes paramter name, value, items and buffer value
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="valueItems">ObservableCollection<string> , value items</param>
        /// <param name="valueBuf">string , value buffer</param>
        public IPParameter(string name, string value, ObservableCollection<string> valueItems,
            string valueBuf) : base()
        {
            // valueBufItems gets the same instance as valueItems, so the value and buffer
            // selectors share one list; adding or removing an item changes both.
            this.name = name; this.value = value; this.valueItems = valueItems; this.valueBufItems = valueItems; valueEn = true;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            // A buffer value was supplied, so the buffer field is made Visible instead of Hidden.
            this.valueBuf = valueBuf; this.valueBufEn = System.Windows.Visibility.Visible;
            ValueBufBufEn = true;
        }

        /// <summary>
        /// Constructor, Initializes paramter name, value, items,  buffer value and buffer items
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="valueItems">ObservableCollection<string> , value items</param>
        /// <param name="valueBuf">string , value buffer</param>
        /// <param name="valueBufItems">ObservableCollection<string> , buffer items</param>
        public IPParameter(string name, string value, ObservableCollection<string> valueItems,
            string valueBuf, ObservableCollection<string> valueBufItems)
            : base()
        {
            // Here the buffer list is separate from the value list, unlike the four-argument form
            // that reuses valueItems.
            this.name = name; this.value = value; this.valueItems = valueItems; this.valueBufItems = valueBufItems; valueEn = true;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            this.valueBuf = valueBuf; this.valueBufEn = System.Windows.Visibility.Visible;
            ValueBufBufEn = true;
        }

        /// <summary>
        /// Constructor, Initializes paramter name, value, items,  buffer value and buffer items, double buffered value and enable
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="valueItems">ObservableCollection<string> , value items</param>
        /// <param name="valueBuf">string , value buffer</param>
        /// <param name="valueBufItems">ObservableCollection<string> , buffer items</param>
        /// <param name="valueBufBufEn">bool, double buffer enable</param>
        public IPParameter(string name, string value, ObservableCollection<string> valueItems,
            string valueBuf, ObservableCollection<string> valueBufItems, bool valueBufBufEn)
            : base()
        {
            // Passing false leaves valueBufBufEn at its default false and raises nothing, since
            // the setter only notifies on change.
            this.name = name; this.value = value; this.valueItems = valueItems; this.valueBufItems = valueBufItems; valueEn = true;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            this.valueBuf = valueBuf; this.valueBufEn = System.Windows.Visibility.Visible;
            ValueBufBufEn = valueBufBufEn;
        }

        /// <summary>
        /// Constructor, Initializes paramter name, value, items,  buffer value and buffer items, double buffered value and buffer items
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="valueItems">ObservableCollection<string> , value items</param>
        /// <param name="valueBuf">string , value buffer</param>
        /// <param name="valueBufItems">ObservableCollection<string> , value buffer items</param>
        /// <param name="valueBufBuf">string , double buffer value</param>
        public IPParameter(string name, string value, ObservableCollection<string> valueItems,
            string valueBuf, ObservableCollection<string> valueBufItems, string valueBufBuf)
            : base()
        {
            this.name = name; this.value = value; this.valueItems = valueItems; this.valueBufItems = valueBufItems; valueEn = true;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            this.valueBuf = valueBuf; this.valueBufEn = System.Windows.Visibility.Visible;
            // Written to the field, so no notification. ValueBufBufEn is forced true in this form.
            this.valueBufBuf = valueBufBuf;
            ValueBufBufEn = true;
        }

        /// <summary>
        /// Constructor for MCU pin rows (named arguments), Initializes paramter name, pin, pin items, port, port items, double buffered value and enable
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="pin">string, pin, stored as value</param>
        /// <param name="portContent">ObservableCollection<string> , value items</param>
        /// <param name="port">string , port, stored as value buffer; without a pin it is the value</param>
        /// <param name="portObCollection">ObservableCollection<string> , value buffer items; the value items when there is no pin or no portContent</param>
        /// <param name="valueName">string , double buffer value</param>
        /// <param name="valueEn">bool , value and double buffer value enable/disable</param>
        public IPParameter(string name, string pin = null, ObservableCollection<string> portContent = null,
            string port = null, ObservableCollection<string> portObCollection = null, string valueName = null, bool valueEn = true)
            : base()
        {
            this.name = name; this.valueEn = valueEn;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            if (pin != null)
            {
                this.value = pin; this.valueItems = portContent ?? portObCollection; this.valueBufItems = portContent != null ? portObCollection : null;
                this.valueBuf = port; this.valueBufEn = port != null ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            }
            else
            {
                // Rows with a port but no pin (LED/IO options) hold the port as their value.
                this.value = port; this.valueItems = portObCollection; this.valueBufEn = System.Windows.Visibility.Hidden;
            }
            this.valueBufBuf = valueName;
            ValueBufBufEn = valueEn;
        }

        /// <summary>
        /// Constructor, Initializes paramter name, value, items,  buffer value and enable
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="valueItems">ObservableCollection<string> , value items</param>
        /// <param name="valueBuf">string , value buffer</param>
        /// <param name="valueEn">bool, value enable/disable</param>
        public IPParameter(string name, string value, ObservableCollection<string> valueItems, string valueBuf, bool valueEn) : base()
        {
            // valueBufItems stays null here even though the buffer field is Visible.
            this.name = name; this.value = value; this.valueItems = valueItems; this.valueEn = valueEn;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            this.valueBuf = valueBuf; this.valueBufEn = System.Windows.Visibility.Visible;
            ValueBufBufEn = true;
        }

        /// <summary>
        /// Constructor, Initializes paramter name, value
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        public IPParameter(string name, string value)
            : base()
        {
            // No item lists are given, so ValueItems, SelectedValueItems and ValueBufItems are all
            // null, and Brush is null.
            this.name = name; this.value = value; this.valueEn = true;
            this.valueBufEn = System.Windows.Visibility.Hidden;
            ValueBufBufEn = true;
        }

        /// <summary>
        /// Constructor, Initializes paramter name, value, buffer value
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="valueBuf">string , value buffer</param>
        public IPParameter(string name, string value, string valueBuf) : base()
        {
            // The buffer field is Visible, but Brush stays null and there are no item lists.
            this.name = name; this.value = value; valueEn = true;
            this.valueBuf = valueBuf; this.valueBufEn = System.Windows.Visibility.Visible;
            ValueBufBufEn = true;
        }
        
        /// <summary>
        /// Constructor, Initializes paramter name, value, buffer value and enable
        /// </summary>
        /// <param name="name">string, parameter name</param>
        /// <param name="value">string, parameter value</param>
        /// <param name="valueBuf"></param>
        /// <param name="valueEn">bool, value enable/disable</param>
        public IPParameter(string name, string value, string valueBuf, bool valueEn) : base()
        {
            // Like the three-string form, but the caller decides whether the value is enabled.
            this.name = name; this.value = value; this.valueEn = valueEn;
            this.valueBuf = valueBuf; this.valueBufEn = System.Windows.Visibility.Visible;
            ValueBufBufEn = true;
        }

        #endregion

        #region public properties
        /// <summary>
        ///Property to manage name
        /// </summary>
        public string Name { get { return name; } set { if (name != value) { name = value; NotifyPropertyChanged("Name"); } } }
        /// <summary>
        /// Property to manage value
        /// </summary>
        public string Value { get { return value; } set { if (this.value != value) { this.value = value; NotifyPropertyChanged("Value"); } } }
        /// <summary>
        /// Property to manage value
        /// </summary>
        public string ValueBuf { get { return valueBuf; } set { if (valueBuf != value) { valueBuf = value; NotifyPropertyChanged("ValueBuf"); } } }
        /// <summary>
        /// Property to manage value
        /// </summary>
        public string ValueBufBuf { get { return valueBufBuf; } set { if (valueBufBuf != value) { valueBufBuf = value; NotifyPropertyChanged("ValueBufBuf"); } } }
        /// <summary>
        /// Property to manage selected value items
        /// </summary>
        public ObservableCollection<string> SelectedValueItems { get { return selectedValueItems; } set { if (selectedValueItems != value) { selectedValueItems = value; NotifyPropertyChanged("SelectedValueItems"); } } }
        /// <summary>
        /// Property to manage value items
        /// </summary>
        public ObservableCollection<string> ValueItems { get { return valueItems; } set { if (valueItems != value) { valueItems = value; NotifyPropertyChanged("ValueItems"); } } }
        /// <summary>
        /// Property to manage value buffer items
        /// </summary>
        public ObservableCollection<string> ValueBufItems { get { return valueBufItems; } set { if (valueBufItems != value) { valueBufItems = value; NotifyPropertyChanged("ValueBufItems"); } } }
        /// <summary>
        /// Property to manage value enable/disable
        /// </summary>
        public bool ValueEn { get { return valueEn; } set { if (valueEn != value) { valueEn = value; NotifyPropertyChanged("ValueEn"); } } }
        /// <summary>
        /// Property to manage value enable/disable
        /// </summary>
        public bool ValueBufBufEn { get { return valueBufBufEn; } set { if (valueBufBufEn != value) { valueBufBufEn = value; NotifyPropertyChanged("ValueBufBufEn"); } } }
        /// <summary>
        /// Property to manage buffer value Enable/disable
        /// </summary>
        public Visibility ValueBufEn { get { return valueBufEn; } set { if (valueBufEn != value) { valueBufEn = value; NotifyPropertyChanged("ValueBufEn"); } } }
        /// <summary>
        /// BackColor in SolidColorBrush 
        /// </summary>
        public SolidColorBrush Brush { get { return brush; } set { if (brush != value) { brush = value; NotifyPropertyChanged("Brush"); } } }
        /// <summary>
        /// Property for paramter ToolTip
        /// </summary>
        public ToolTip ParaToolTip { get { return paraToolTip; } set { if (paraToolTip != value) { paraToolTip = value; NotifyPropertyChanged("ParaToolTip"); } } }
        #endregion
        /// <summary>
        /// Property Changed event to notify UI
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Property changed method
        /// </summary>
        /// <param name="propName"></param>
        public void NotifyPropertyChanged(string propName)
        {
            // Every setter above calls this only when the new value differs. Strings compare by
            // content, while the collections, Brush and ToolTip compare by reference. A new
            // collection with equal items still notifies, but editing items inside the current
            // collection raises nothing here. The name passed must match the property name
            // exactly, or bindings will not refresh.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }

}
