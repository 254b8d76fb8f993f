/*
 * Combines an observable collection of items with a name, eight independent boolean flags and a
 * plain string list. Each flag setter stores the new value and raises this class's own
 * PropertyChanged only when the value actually changes, so a bound view refreshes once per real
 * change. Name and StrList are plain fields with no notification, so later changes to them are not
 * announced to a bound view. Items added to or removed from the collection are reported by the
 * base collection as usual, apart from the flag events.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace PinConfig
{
    /// <summary>
    /// Re-listing INotifyPropertyChanged maps that interface onto the public event declared below.
    /// Listeners that subscribe through the interface therefore get the flag notifications, not the
    /// base collection's own property events.
    /// </summary>
    public class GARLATIXOb<T>:ObservableCollection<T>,INotifyPropertyChanged
    {
        string name;
        bool en;
        bool perbrEn;
        bool percrEn;
        bool dtdarEn;
        bool dtubrEn;
        bool dtdbrEn;
        bool en1;
        bool en2;
        List<string> strList;

        /// <summary>
        /// Leaves the name null, every flag false and StrList null until they are set.
        /// </summary>
        public GARLATIXOb() { }

        public GARLATIXOb(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool En
        {
            get
            {
                return en;
            }
            set
            {
                // The equality check stops a repeated assignment of the same value from raising an
                // event. Without it, two-way bindings would echo changes back and forth.
                if (en != value)
                {
                    en = value;
                    NotifyPropertyChanged("En");
                }
            }
        }

        public bool PERBREn
        {
            get
            {
                return perbrEn;
            }
            set
            {
                if (perbrEn != value)
                {
                    perbrEn = value;
                    NotifyPropertyChanged("PERBREn");
                }
            }
        }

        public bool PERCREn
        {
            get
            {
                return percrEn;
            }
            set
            {
                if (percrEn != value)
                {
                    percrEn = value;
                    NotifyPropertyChanged("PERCREn");
                }
            }
        }

        public bool DtdarEn
        {
            get
            {
                return dtdarEn;
            }
            set
            {
                if (dtdarEn != value)
                {
                    dtdarEn = value;
                    NotifyPropertyChanged("DtdarEn");
                }
            }
        }

        public bool DtubrEn
        {
            get
            {
                return dtubrEn;
            }
            set
            {
                if (dtubrEn != value)
                {
                    dtubrEn = value;
                    NotifyPropertyChanged("DtubrEn");
                }
            }
        }

        public bool DtdbrEn
        {
            get
            {
                return dtdbrEn;
            }
            set
            {
                if (dtdbrEn != value)
                {
                    dtdbrEn = value;
                    NotifyPropertyChanged("DtdbrEn");
                }
            }
        }

        public bool En1
        {
            get
            {
                return en1;
            }
            set
            {
                if (en1 != value)
                {
                    en1 = value;
                    NotifyPropertyChanged("En1");
                }
            }
        }

        public bool En2
        {
            get
            {
                return en2;
            }
            set
            {
                if (en2 != value)
                {
                    en2 = value;
                    NotifyPropertyChanged("En2");
                }
            }
        }

        /// <summary>
        /// Replacing the list or editing it in place raises nothing, so readers must fetch it again
        /// to see changes.
        /// </summary>
        public List<string> StrList
        {
            get { return strList; }
            set { strList = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// NotifyPropertyChanged
        /// </summary>
        public void NotifyPropertyChanged(string propName)
        {
            // The null check skips raising when nobody has subscribed. Otherwise each handler
            // receives this object and the given name, which must match a property name for
            // bindings to refresh.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
