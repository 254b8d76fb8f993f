/*
 * Models a tree of named schemes for data binding and XML serialization: each node carries name,
 * ID and profile attributes, a list of SchemeParameter values and a child collection of further
 * Scheme nodes. ForeBrush, IsSelected and IsExpanded raise PropertyChanged when they change, so
 * bound UI can track color, selection and expansion; the serialized properties do not notify.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

namespace SOCLib
{
    class Scheme:INotifyPropertyChanged
    {
        private string name;
        private string id;
        private string profile;
        private List<SchemeParameter> paraList;
        private Brush foreBrush;
        private bool isSelected;
        private bool isExpanded;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every constructor creates an empty Schemes collection and a black ForeBrush but leaves
        /// ParaList null; the parameterless one is the form XmlSerializer calls.
        /// </summary>
        public Scheme()
        {
            this.Schemes = new System.Collections.ObjectModel.ObservableCollection<Scheme>();
            // Set through the property, but no handler can be attached yet, so no event is raised.
            this.ForeBrush = Brushes.Black;
        }
        public Scheme(string name)
        {
            this.Name = name;
            this.Schemes = new System.Collections.ObjectModel.ObservableCollection<Scheme>();
            this.ForeBrush = Brushes.Black;
            // Assigned to the fields directly, so no notification occurs; both already default to
            // false.
            this.isSelected = false;
            this.isExpanded = false;
        }
        public Scheme(string name, string id)
        {
            this.Name = name;
            this.ID = id;
            this.Schemes = new System.Collections.ObjectModel.ObservableCollection<Scheme>();
            this.ForeBrush = Brushes.Black;
            this.isSelected = false;
            this.isExpanded = false;
        }
        public Scheme(string name, string id, string profile)
        {
            this.Name = name;
            this.ID = id;
            this.Profile = profile;
            this.Schemes = new System.Collections.ObjectModel.ObservableCollection<Scheme>();
            this.ForeBrush = Brushes.Black;
            this.isSelected = false;
            this.isExpanded = false;
        }

        /// <summary>
        /// Name, ID, Profile and ParaList are plain pass-through properties that raise no
        /// PropertyChanged, so a binding will not see later changes to them.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Name")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Profile")]
        public string Profile
        {
            get
            {
                return profile;
            }
            set
            {
                profile = value;
            }
        }

        [System.Xml.Serialization.XmlArray("ParaList")]
        public List<SchemeParameter> ParaList
        {
            get
            {
                return paraList;
            }
            set
            {
                paraList = value;
            }
        }

        public Brush ForeBrush
        {
            get
            {
                return foreBrush;
            }
            set
            {
                // Brush does not overload the equality operators, so this compares references:
                // assigning a different brush object of the same color still notifies.
                if (foreBrush != value)
                {
                    foreBrush = value;
                    this.NotifyPropertyChanged("ForeBrush");
                }
            }
        }
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                if (value != isSelected)
                {
                    isSelected = value;
                    this.NotifyPropertyChanged("IsSelected");
                }
            }
        }
        public bool IsExpanded
        {
            get
            {
                return isExpanded;
            }
            set
            {
                if (value != isExpanded)
                {
                    isExpanded = value;
                    this.NotifyPropertyChanged("IsExpanded");
                }
            }
        }
        /// <summary>
        /// Public so code outside the class can raise the event for any property name; it does
        /// nothing when no handler is attached.
        /// </summary>
        public void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// XmlElement on a collection writes each child as its own Schemes element directly inside
        /// the parent, with no wrapping element, and reading nests them the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Schemes")]
        public System.Collections.ObjectModel.ObservableCollection<Scheme> Schemes
        {
            get; set;
        }

    }
}
