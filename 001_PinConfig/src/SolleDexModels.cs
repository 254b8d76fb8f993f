/*
 * Defines the data shapes for stored user code, a module tree read from XML, and project settings.
 * ModuleList is the XML root, and its Module elements become ModulePins objects. Each ModulePins
 * may hold further ModulePins children in Pins, giving a tree of any depth. ModulePins also
 * carries view state: a foreground brush plus selected and expanded flags whose setters raise
 * PropertyChanged only on real changes, which lets a bound tree view follow them. UserCode and
 * ProjectSettings are plain holders with no notification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace PinConfig
{
    public class UserCode
    {
        /// <summary>
        /// Stores the given list itself, not a copy, so later edits to that list show through
        /// Lines.
        /// </summary>
        public UserCode(string name, List<string> lines)
        {
            this.Name = name;
            this.Lines = lines;
        }

        public string Name { get; set; }

        public List<string> Lines { get; set; }
    }

    /// <summary>
    /// 模块列表类 存储xml配置文件中的内容
    /// </summary>
    [XmlRoot("ModuleList")]
    public class ModuleList
    {
        /// <summary>
        /// Name maps to a Name attribute on the root element; its setter has no checks or
        /// notification.
        /// </summary>
        string name;

        public ModuleList() { }

        [XmlAttribute("Name")]
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// XmlElement on a list makes each entry a direct Module child of the root, with no
        /// wrapping element around the list.
        /// </summary>
        [XmlElement("Module")]
        public List<ModulePins> modulePinsList { get; set; }
    }

    [XmlType("Module")]
    public class ModulePins : INotifyPropertyChanged
    {
        string name;
        string parentName;
        Brush foreBrush;
        bool isSelected;
        bool isExpanded;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It also makes Pins an empty
        /// collection, so leaf modules never have a null Pins, and it starts the text brush as
        /// black.
        /// </summary>
        public ModulePins()
        {
            Pins = new ObservableCollection<ModulePins>();
            ForeBrush = Brushes.Black;
        }

        [XmlAttribute("Name")]
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
            }
        }

        [XmlAttribute("ParentName")]
        public string ParentName
        {
            get { return parentName; }
            set { parentName = value; }
        }

        public Brush ForeBrush
        {
            get
            {
                return foreBrush;
            }
            set
            {
                // Comparing by reference means that assigning the same shared brush again raises
                // nothing, while a different instance with the same colour still raises an event.
                if (foreBrush != value)
                {
                    foreBrush = value;
                    NotifyPropertyChanged("ForeBrush");
                }
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // Raising only on a real change stops a two-way binding from looping on its own
                // notification.
                if (value != isSelected)
                {
                    isSelected = value;
                    NotifyPropertyChanged("IsSelected");
                }
            }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (value != isExpanded)
                {
                    isExpanded = value;
                    NotifyPropertyChanged("IsExpanded");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// Child entries are written as repeated ModulePins elements nested directly inside their
        /// parent's element.
        /// </summary>
        [XmlElement("ModulePins")]
        public ObservableCollection<ModulePins> Pins { get; set; }
    }

    /// <summary>
    /// 工程设置
    /// </summary>
    public class ProjectSettings
    {
        /// <summary>
        /// Has no parameterless constructor, so all eight core values must be passed when it is
        /// created, while the memory layout values below stay null until set.
        /// </summary>
        string name;
        string location;
        string ddlLocation;
        string sourceLocation;
        string deviceID;
        string deviceSeries;
        string hrc;
        string xtal;

        public ProjectSettings(string name, string location, string ddlLocation, string sourceLocation, string deviceID, string deviceSeries, string hrc, string xtal)
        {
            this.name = name;
            this.location = location;
            this.ddlLocation = ddlLocation;
            this.sourceLocation = sourceLocation;
            this.deviceID = deviceID;
            this.deviceSeries = deviceSeries;
            this.hrc = hrc;
            this.xtal = xtal;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public string DDLLocation
        {
            get { return ddlLocation; }
            set { ddlLocation = value; }
        }

        public string SourceLocation
        {
            get { return sourceLocation; }
            set { sourceLocation = value; }
        }

        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        public string DeviceSeries
        {
            get { return deviceSeries; }
            set { deviceSeries = value; }
        }

        public string HRC
        {
            get { return hrc; }
            set { hrc = value; }
        }

        public string XTAL
        {
            get { return xtal; }
            set { xtal = value; }
        }

        //ROM1 起始地址
        public string Rom1StartAddr { get; set; }

        //ROM1 尺寸
        public string Rom1Size { get; set; }

        //ROM2 起始地址
        public string Rom2StartAddr { get; set; }

        //ROM2 尺寸
        public string Rom2Size { get; set; }

        //RAM1 起始地址
        public string Ram1StartAddr { get; set; }

        //RAM1 尺寸
        public string Ram1Size { get; set; }

        //RAM1 算法起始地址
        public string Ram1FlmSize { get; set; }

        //RAM2 起始地址
        public string Ram2StartAdde { get; set; }

        //RAM2尺寸
        public string Ram2Size { get; set; }
    }
}
