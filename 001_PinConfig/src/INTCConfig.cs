/*
 * Acts as a bindable row for one entry. It holds a source name, a type choice with its option
 * list, and a number choice with its option list plus display text, background and tooltip. It
 * also holds a callback name with an enable flag, and a priority choice with its option list.
 * Every setter stores the value and raises PropertyChanged with the property's name only when the
 * new value differs from the old one. Strings compare by content, while lists, the brush and the
 * tooltip compare by reference, so only assigning a different instance sends a notice.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;

namespace PinConfig
{
    /// <summary>
    /// F010 INTC
    /// </summary>
    class INTCConfig : INotifyPropertyChanged
    {
        /// <summary>
        /// Every field starts null or false, and nothing here fills defaults, so bound controls
        /// show nothing until callers assign values.
        /// </summary>
        private string intSrc;

        /// <summary>
        /// Each selected value is paired with the list it is meant to be chosen from, but the class
        /// does not check that the selection appears in that list.
        /// </summary>
        private string irqnType;
        private List<string> irqnTypeItems;

        /// <summary>
        /// Besides the chosen value, the IRQn group carries its own display text, background and
        /// tooltip, so each entry can show its own text, colour and hint for this value.
        /// </summary>
        private string irqn;
        private string irqnStr;
        /// <summary>
        /// Assigning a brush that is already set, such as the same shared frozen system brush,
        /// raises nothing because the references are equal.
        /// </summary>
        private Brush irqnBackground;
        private ToolTip irqnToolTip;
        private List<string> irqnItems;

        private string callBack;

        /// <summary>
        /// Kept separate from CallBack, so a name can be stored while the flag is off; nothing here
        /// clears one when the other changes.
        /// </summary>
        private bool callBackEn;

        private string priority;
        private List<string> priorityItems;

        public string IntSrc
        {
            get
            {
                return intSrc;
            }
            set
            {
                if (intSrc != value)
                {
                    intSrc = value;
                    this.NotifyPropertyChanged("IntSrc");
                }
            }
        }

        public string IRQnType
        {
            get
            {
                return irqnType;
            }
            set
            {
                if (irqnType != value)
                {
                    irqnType = value;
                    this.NotifyPropertyChanged("IRQnType");
                }
            }
        }

        /// <summary>
        /// Swapping in a new list notifies the view. Adding to the existing list does not, since
        /// List raises no change events of its own.
        /// </summary>
        public List<string> IRQnTypeItems
        {
            get
            {
                return irqnTypeItems;
            }
            set
            {
                if (irqnTypeItems != value)
                {
                    irqnTypeItems = value;
                    this.NotifyPropertyChanged("IRQnTypeItems");
                }
            }
        }

        public string IRQn
        {
            get
            {
                return irqn;
            }
            set
            {
                if (irqn != value)
                {
                    irqn = value;
                    this.NotifyPropertyChanged("IRQn");
                }
            }
        }

        public string IRQnStr
        {
            get
            {
                return irqnStr;
            }
            set
            {
                if (irqnStr != value)
                {
                    irqnStr = value;
                    this.NotifyPropertyChanged("IRQnStr");
                }
            }
        }

        public Brush IRQnBackground
        {
            get
            {
                return irqnBackground;
            }
            set
            {
                if (irqnBackground != value)
                {
                    irqnBackground = value;
                    this.NotifyPropertyChanged("IRQnBackground");
                }
            }
        }

        public ToolTip IRQnToolTip
        {
            get
            {
                return irqnToolTip;
            }
            set
            {
                if (irqnToolTip != value)
                {
                    irqnToolTip = value;
                    this.NotifyPropertyChanged("IRQnToolTip");
                }
            }
        }

        public List<string> IRQnItems
        {
            get
            {
                return irqnItems;
            }
            set
            {
                if (irqnItems != value)
                {
                    irqnItems = value;
                    this.NotifyPropertyChanged("IRQnItems");
                }
            }
        }

        public string CallBack
        {
            get
            {
                return callBack;
            }
            set
            {
                if (callBack != value)
                {
                    callBack = value;
                    this.NotifyPropertyChanged("CallBack");
                }
            }
        }

        public bool CallBackEn
        {
            get
            {
                return callBackEn;
            }
            set
            {
                if (callBackEn != value)
                {
                    callBackEn = value;
                    this.NotifyPropertyChanged("CallBackEn");
                }
            }
        }

        public string Priority
        {
            get
            {
                return priority;
            }
            set
            {
                if (priority != value)
                {
                    priority = value;
                    this.NotifyPropertyChanged("Priority");
                }
            }
        }

        public List<string> PriorityItems
        {
            get
            {
                return priorityItems;
            }
            set
            {
                if (priorityItems != value)
                {
                    priorityItems = value;
                    this.NotifyPropertyChanged("PriorityItems");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
