using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace SOCLib
{
    ///<summary>
    ///GARLATIX Custom Observable Collection class
    /// </summary>
    public class GARLATIXOb<T> : ObservableCollection<T>, INotifyPropertyChanged
    {
        ///<summary>
        ///Variable to store collection name
        /// </summary>
        private string name;
        ///<summary>
        ///Variable to store collection enable/disable
        /// </summary>
        private bool en;
        ///<summary>
        ///Variable to store collection enable/disable
        /// </summary>
        private bool en1;
        ///<summary>
        ///Variable to store collection enable/disable
        /// </summary>
        private bool en2;
        ///<summary>
        ///Variable to string list 
        /// </summary>
        private List<String> strList;
        ///<summary>
        ///Default Constructor 
        /// </summary>
        public GARLATIXOb():base() { }
        /// <summary>
        /// Constructor initializes collection name
        /// </summary>
        /// <param name="name">string, collection name</param>
        public GARLATIXOb(string name):base() { this.name = name; }
        /// <summary>
        ///Collection name
        /// </summary>
        public string Name { get { return name; } set { name = value; } }
        /// <summary>
        /// Collection enable / disable 
        /// </summary>
        public bool En { get { return en; } set { if (en != value) { en = value; NotifyPropertyChanged("En"); } } }
        /// <summary>
        /// Collection enable / disable 
        /// </summary>
        public bool En1 { get { return en1; } set { if (en1 != value) { en1 = value; NotifyPropertyChanged("En1"); } } }
        /// <summary>
        /// Collection enable / disable 
        /// </summary>
        public bool En2 { get { return en2; } set { if (en2 != value) { en2 = value; NotifyPropertyChanged("En2"); } } }
        /// <summary>
        /// String List
        /// </summary>
        public List<string> StrList { get { return strList; } set { strList = value; } }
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
            // Only the En, En1 and En2 setters call this, and only when the value actually
            // changes, so assigning the same flag twice raises nothing. Name and StrList set their
            // fields without notifying, so a binding to them does not refresh when they are
            // replaced. With no handler attached the call does nothing. The name passed must equal
            // the property name for a binding to pick it up.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }

}
