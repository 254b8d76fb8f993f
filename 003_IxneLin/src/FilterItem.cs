/*
 * Holds one filter value (FItem), the name of its filter (FName) and a removable flag. Only
 * IsChecked raises PropertyChanged, and only when its value actually changes. Setting FItem, FName
 * or IsRemovable notifies no listener.
 */
using System.ComponentModel;

namespace IxneLin
{
    /// <summary>
    /// One value of a filter, shown as a check box in the filter's list.
    /// </summary>
    public class FilterItem : INotifyPropertyChanged
    {
        public string FItem { get; set; }
        public string FName { get; set; }
        public bool IsRemovable { get; set; }
        bool isChecked;
        public bool IsChecked
        {
            get => isChecked;
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    NotifyPropertyChanged("IsChecked");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
