/*
 * Builds '|'-joined strings of the FItem values in one filter column. The two GetAll methods both
 * build a new builder and store it in the matching StringBuilder property, while the Displayed
 * methods return a fresh builder without storing it. IsAllChecked is nullable, so the ALL box can
 * also show a mixed state; it is the only property that raises PropertyChanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace IxneLin
{
    /// <summary>
    /// One filter column of the part list: all its values, the values still displayed, and the
    /// state of its ALL box. The Get*Sb methods join values with '|'.
    /// </summary>
    public class Filter : INotifyPropertyChanged
    {
        public string Name { get; set; }
        /// <summary>
        /// Must be set before any Get method is called, since the LINQ calls on a null collection
        /// throw.
        /// </summary>
        public ObservableCollection<FilterItem> FilterItemOb { get; set; }
        public ObservableCollection<FilterItem> DisplayedFilterItemOb { get; set; }
        public StringBuilder AllFilterItemSb { get; set; } = new StringBuilder();
        public StringBuilder AllCheckedFilterItemSb { get; set; } = new StringBuilder();
        /// <summary>
        /// Starts unchecked rather than mixed.
        /// </summary>
        bool? isAllChecked = false;
        public bool? IsAllChecked
        {
            get => isAllChecked;
            set
            {
                if (isAllChecked != value)
                {
                    isAllChecked = value;
                    NotifyPropertyChanged("IsAllChecked");
                }
            }
        }

        public StringBuilder GetAllFilterItemSb()
        {
            // The property is replaced, not refilled, so references taken earlier keep their old
            // content.
            AllFilterItemSb = Join(FilterItemOb);
            return AllFilterItemSb;
        }

        public StringBuilder GetAllCheckedFilterItemSb()
        {
            // Order follows FilterItemOb: items A (checked), B and C (checked) give "A|C".
            AllCheckedFilterItemSb = Join(FilterItemOb.Where(f => f.IsChecked));
            return AllCheckedFilterItemSb;
        }

        public StringBuilder GetDisplayedAllFilterItemSb()
        {
            return Join(DisplayedFilterItemOb);
        }

        public StringBuilder GetDisplayedAllCheckedFilterItemSb()
        {
            return Join(DisplayedFilterItemOb.Where(f => f.IsChecked));
        }

        static StringBuilder Join(IEnumerable<FilterItem> items)
        {
            // An empty sequence gives an empty builder.
            return new StringBuilder(string.Join("|", items.Select(f => f.FItem)));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
