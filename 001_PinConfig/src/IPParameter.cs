/*
 * Represents one named parameter for a bindable table. It holds a text value, an optional extra
 * text value, a list of choices with a set of selected choices, an editable flag, a visibility for
 * the extra value, a brush for the name and a tooltip. Nine constructors cover combinations of
 * these inputs and apply different defaults, so the chosen overload decides whether Brush is set
 * and whether the extra value is shown. Every setter stores and raises PropertyChanged only on a
 * real change, comparing collections, brushes and tooltips by reference.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PinConfig
{
    public class IPParameter : INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves every field at its default: ValueEn is false, Brush and both lists are null, and
        /// ValueBufEn is Visibility.Visible, because Visible is the enum's zero value.
        /// </summary>
        public IPParameter() { }

        /// <summary>
        /// Assigns fields directly, so no events are raised. ValueBufEn goes through its setter,
        /// and changing it from Visible to Hidden raises an event that has no subscribers yet.
        /// </summary>
        public IPParameter(string name, string value, ObservableCollection<string> valueItems, bool valueEn)
        {
            this.name = name;
            this.value = value;
            this.valueItems = valueItems;
            this.valueEn = valueEn;
            ValueBufEn = Visibility.Hidden;
        }

        public IPParameter(string name, string value, ObservableCollection<string> selectedValueItems, ObservableCollection<string> valueItems,bool valueEn)
        {
            this.name = name;
            this.value = value;
            this.selectedValueItems = selectedValueItems;
            this.valueItems = valueItems;
            this.valueEn = valueEn;
            ValueBufEn = Visibility.Hidden;
        }

        /// <summary>
        /// Unlike the overload that also takes valueEn, this one makes the value editable by
        /// default.
        /// </summary>
        public IPParameter(string name, string value, ObservableCollection<string> selectedValueItems, ObservableCollection<string> valueItems)
        {
            this.name = name;
            this.value = value;
            this.selectedValueItems = selectedValueItems;
            this.valueItems = valueItems;
            valueEn = true;
            ValueBufEn = Visibility.Hidden;
        }

        /// <summary>
        /// This overload and the two that take valueBuf with a list are the only ones that set
        /// Brush to Gainsboro; the other overloads leave Brush null.
        /// </summary>
        public IPParameter(string name, string value, ObservableCollection<string> valueItems)
        {
            this.name = name;
            this.value = value;
            this.valueItems = valueItems;
            valueEn = true;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            ValueBufEn = Visibility.Hidden;
        }

        /// <summary>
        /// Supplying valueBuf makes the extra value visible. ValueBufEn already starts as Visible,
        /// so this assignment raises nothing.
        /// </summary>
        public IPParameter(string name, string value,ObservableCollection<string> valueItems,string valueBuf)
        {
            this.name = name;
            this.value = value;
            this.valueItems = valueItems;
            valueEn = true;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            this.valueBuf = valueBuf;
            ValueBufEn = Visibility.Visible;
        }

        public IPParameter(string name, string value,ObservableCollection<string> valueItems,string valueBuf,bool valueEn)
        {
            this.name = name;
            this.value = value;
            this.valueItems = valueItems;
            this.valueEn = valueEn;
            Brush = Brushes.Gainsboro;
            ParaToolTip = null;
            this.valueBuf = valueBuf;
            ValueBufEn = Visibility.Visible;
        }

        /// <summary>
        /// With no choice list, ValueItems stays null, so a bound list shows no options.
        /// </summary>
        public IPParameter(string name,string value)
        {
            this.name = name;
            this.value = value;
            valueEn = true;
            ValueBufEn = Visibility.Hidden;
        }

        /// <summary>
        /// Shows the extra value but, unlike the list-based overloads that take valueBuf, leaves
        /// Brush and ParaToolTip unset.
        /// </summary>
        public IPParameter(string name,string value,string valueBuf)
        {
            this.name = name;
            this.value = value;
            valueEn = true;
            this.valueBuf = valueBuf;
            ValueBufEn = Visibility.Visible;
        }

        private string name;

        private string value;

        private string valueBuf;

        private ObservableCollection<string> selectedValueItems;

        private ObservableCollection<string> valueItems;

        private bool valueEn;

        private Visibility valueBufEn;

        private SolidColorBrush brush;

        private ToolTip paraToolTip;

        //参数名
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (name != value)
                {
                    name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        //参数值
        public string Value
        {
            get
            {
                // A getter has no implicit value parameter, so this returns the field. The setter
                // below must write this.value because its parameter hides the field.
                return value;
            }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    NotifyPropertyChanged("Value");
                }
            }
        }

        //参数值(添加值)
        public string ValueBuf
        {
            get { return valueBuf; }
            set
            {
                if (valueBuf != value)
                {
                    valueBuf = value;
                    NotifyPropertyChanged("ValueBuf");
                }
            }
        }

        //选中参数值
        public ObservableCollection<string> SelectedValueItems
        {
            // Set only by the two constructors that take selectedValueItems; other overloads leave
            // it null until it is assigned.
            get { return selectedValueItems; }
            set
            {
                if (selectedValueItems != value)
                {
                    selectedValueItems = value;
                    NotifyPropertyChanged("SelectedValueItems");
                }
            }
        }

        //参数 列表
        public ObservableCollection<string> ValueItems
        {
            get
            {
                return valueItems;
            }
            set
            {
                if (valueItems != value)
                {
                    valueItems = value;
                    NotifyPropertyChanged("ValueItems");
                }
            }
        }

        //参数值是否可变
        public bool ValueEn
        {
            get { return valueEn; }
            set
            {
                if (valueEn != value)
                {
                    valueEn = value;
                    NotifyPropertyChanged("ValueEn");
                }
            }
        }

        //参数值(添加值)是否使能
        public Visibility ValueBufEn
        {
            // Holding a Visibility lets a view bind it straight to an element's Visibility. Hidden
            // still keeps the element's space in the layout.
            get { return valueBufEn; }
            set
            {
                if (valueBufEn != value)
                {
                    valueBufEn = value;
                    NotifyPropertyChanged("ValueBufEn");
                }
            }
        }

        //参数名前景色：未配置显示红色
        public SolidColorBrush Brush
        {
            get
            {
                return brush;
            }
            set
            {
                if (brush != value)
                {
                    brush = value;
                    NotifyPropertyChanged("Brush");
                }
            }
        }

        //参数名提示栏
        public ToolTip ParaToolTip
        {
            get
            {
                return paraToolTip;
            }
            set
            {
                if (paraToolTip != value)
                {
                    paraToolTip = value;
                    NotifyPropertyChanged("ParaToolTip");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propName)
        {
            // Skips raising when nobody has subscribed. Otherwise handlers get this object and the
            // property name, which must match the bound property's name exactly.
            if(PropertyChanged!=null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
