/*
 * Holds one named parameter with minimum, rate and maximum values, all kept as strings without
 * parsing or range checks, and raises PropertyChanged for each property whose value actually
 * changes, so bound UI refreshes.
 */
using System.ComponentModel;

namespace SOCLib
{
    public class SchemeParameter : INotifyPropertyChanged
    {
        private string name;
        private string min;
        private string rate;
        private string max;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Strings compare by value, so assigning equal text raises no event; the same
                // holds for all four setters.
                if (name != value)
                {
                    name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        public string Min
        {
            get
            {
                return min;
            }
            set
            {
                if (min != value)
                {
                    min = value;
                    NotifyPropertyChanged("Min");
                }

            }
        }
        public string Rate
        {
            get
            {
                return rate;
            }
            set
            {
                if (rate != value)
                {
                    rate = value;
                    NotifyPropertyChanged("Rate");
                }


            }
        }
        public string Max
        {
            get
            {
                return max;
            }

            set
            {
                if (max != value)
                {
                    max = value;
                    NotifyPropertyChanged("Max");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached; each setter passes the literal name of its own
        /// property.
        /// </summary>
        public void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
