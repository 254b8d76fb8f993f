/*
 * Holds the bindable state of one external interrupt row: its channel name, plus a selected value
 * and an option list for filter, filter clock, trigger, second filter, second filter clock and
 * filter width. Each setter stores the value and raises PropertyChanged with its own name only
 * when it differs from the stored value. Selections and lists are independent, and nothing checks
 * that a selected value appears in its list.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace PinConfig
{
    /// <summary>
    /// One external interrupt channel (CH such as EXTINT_CH07) with its filter, filter clock and
    /// trigger choices, each with the list the combo box offers.
    /// </summary>
    class EIRQConfig : INotifyPropertyChanged
    {
        /// <summary>
        /// All fields start as null; each list stays null until its ...Items setter is given one.
        /// </summary>
        private string ch;
        private string filter;
        /// <summary>
        /// List&lt;string&gt; raises no change events of its own, so adding or removing items in
        /// place updates no bound control; assigning a new list does.
        /// </summary>
        private List<string> filterItems;
        private string filClk;
        private List<string> filClkItems;
        private string trigger;
        private List<string> triggerItems;
        private string filterB;
        private List<string> filterBItems;
        private string filBClk;
        private List<string> filBClkItems;
        private string filWidth;
        private List<string> filWidthItems;

        /// <summary>
        /// CH is stored as given; nothing here parses a number out of it.
        /// </summary>
        public string CH
        {
            get { return ch; }
            set
            {
                if (ch != value)
                {
                    ch = value;
                    this.NotifyPropertyChanged("CH");
                }
            }
        }

        /// <summary>
        /// Filter is not checked against FilterItems; a value missing from the list is still
        /// stored.
        /// </summary>
        public string Filter
        {
            get { return filter; }
            set
            {
                if (filter != value)
                {
                    filter = value;
                    this.NotifyPropertyChanged("Filter");
                }
            }
        }

        public List<string> FilterItems
        {
            get { return filterItems; }
            set
            {
                // != on a List compares references, so assigning the same list again raises
                // nothing, while a new list with equal items still notifies.
                if (filterItems != value)
                {
                    filterItems = value;
                    this.NotifyPropertyChanged("FilterItems");
                }
            }
        }

        public string FilClk
        {
            get { return filClk; }
            set
            {
                if (filClk != value)
                {
                    filClk = value;
                    this.NotifyPropertyChanged("FilClk");
                }
            }
        }

        public List<string> FilClkItems
        {
            get { return filClkItems; }
            set
            {
                if (filClkItems != value)
                {
                    filClkItems = value;
                    this.NotifyPropertyChanged("FilClkItems");
                }
            }
        }

        public string Trigger
        {
            get { return trigger; }
            set
            {
                if (trigger != value)
                {
                    trigger = value;
                    this.NotifyPropertyChanged("Trigger");
                }
            }
        }

        public List<string> TriggerItems
        {
            get { return triggerItems; }
            set
            {
                if (triggerItems != value)
                {
                    triggerItems = value;
                    this.NotifyPropertyChanged("TriggerItems");
                }
            }
        }

        /// <summary>
        /// FilterB, FilBClk and FilWidth each have their own list, independent of the first
        /// filter's, so the two filter setups can differ.
        /// </summary>
        public string FilterB
        {
            get { return filterB; }
            set
            {
                if (filterB != value)
                {
                    filterB = value;
                    this.NotifyPropertyChanged("FilterB");
                }
            }
        }

        public List<string> FilterBItems
        {
            get { return filterBItems; }
            set
            {
                if (filterBItems != value)
                {
                    filterBItems = value;
                    this.NotifyPropertyChanged("FilterBItems");
                }
            }
        }

        public string FilBClk
        {
            get { return filBClk; }
            set
            {
                if (filBClk != value)
                {
                    filBClk = value;
                    this.NotifyPropertyChanged("FilBClk");
                }
            }
        }

        public List<string> FilBClkItems
        {
            get { return filBClkItems; }
            set
            {
                if (filBClkItems != value)
                {
                    filBClkItems = value;
                    this.NotifyPropertyChanged("FilBClkItems");
                }
            }
        }

        public string FilWidth
        {
            get { return filWidth; }
            set
            {
                if (filWidth != value)
                {
                    filWidth = value;
                    this.NotifyPropertyChanged("FilWidth");
                }
            }
        }

        public List<string> FilWidthItems
        {
            get { return filWidthItems; }
            set
            {
                if (filWidthItems != value)
                {
                    filWidthItems = value;
                    this.NotifyPropertyChanged("FilWidthItems");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propName)
        {
            // Raises the event only when at least one handler is attached; callers may pass any
            // name, including one no property has.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
