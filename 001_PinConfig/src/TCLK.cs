/*
 * Holds the bindable state of one timer clock pin. Each setter stores a new value only when it
 * differs from the current one and then raises PropertyChanged with that property's name, so a
 * bound view refreshes only on real changes.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace PinConfig
{
    /// <summary>
    /// One timer clock pin with its clock source and divider choices.
    /// </summary>
    class TCLK : INotifyPropertyChanged
    {
        private string pinName;
        private string source;
        /// <summary>
        /// The two item lists hold the choices offered for Source and DIV.
        /// </summary>
        private List<string> sourceItems;
        private string div;
        private List<string> divItems;

        public string PinName
        {
            get { return pinName; }
            set
            {
                // Assigning the value already held raises no event.
                if (pinName != value)
                {
                    pinName = value;
                    this.NotifyPropertyChanged("PinName");
                }
            }
        }

        public string Source
        {
            get { return source; }
            set
            {
                if (source != value)
                {
                    source = value;
                    this.NotifyPropertyChanged("Source");
                }
            }
        }

        public List<string> SourceItems
        {
            get { return sourceItems; }
            set
            {
                // Lists are compared by reference: only a different list instance notifies, and
                // adding to or removing from the current list raises nothing.
                if (sourceItems != value)
                {
                    sourceItems = value;
                    this.NotifyPropertyChanged("SourceItems");
                }
            }
        }

        public string DIV
        {
            get { return div; }
            set
            {
                if (div != value)
                {
                    div = value;
                    this.NotifyPropertyChanged("DIV");
                }
            }
        }

        public List<string> DIVItems
        {
            get { return divItems; }
            set
            {
                if (divItems != value)
                {
                    divItems = value;
                    this.NotifyPropertyChanged("DIVItems");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propName)
        {
            // The handler is null when no one has subscribed; the test avoids a
            // NullReferenceException. The names passed in must match the property names for
            // bindings to refresh.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
