using System.Collections.ObjectModel;
using System.Linq;
using IxneLin;
using Xunit;

namespace Tests.IxneLin
{
    public class FilterTests
    {
        static Filter NewFilter(params string[] values)
        {
            var items = new ObservableCollection<FilterItem>(values.Select(v => new FilterItem { FItem = v, FName = "Core" }));
            return new Filter { Name = "Core", FilterItemOb = items, DisplayedFilterItemOb = new ObservableCollection<FilterItem>(items) };
        }

        // CheckBox_Checked sets the ALL box from the lengths of the displayed-checked and the
        // displayed joined values: empty = unchecked, equal = checked, else indeterminate.
        [Fact]
        public void DisplayedCheckedJoinGivesTheAllState()
        {
            Filter filter = NewFilter("Cortex-M0+", "Cortex-M4", "Cortex-M33");
            Assert.Equal(0, filter.GetDisplayedAllCheckedFilterItemSb().Length);

            filter.FilterItemOb[1].IsChecked = true;
            Assert.NotEqual(filter.GetDisplayedAllFilterItemSb().Length, filter.GetDisplayedAllCheckedFilterItemSb().Length);

            filter.FilterItemOb[0].IsChecked = filter.FilterItemOb[2].IsChecked = true;
            Assert.Equal(filter.GetDisplayedAllFilterItemSb().Length, filter.GetDisplayedAllCheckedFilterItemSb().Length);
        }

        // Values hidden by other filters drop out of the displayed joins but stay in the full ones,
        // and the joined text splits on '|' back into whole values.
        [Fact]
        public void HiddenValuesCountOnlyInTheFullJoins()
        {
            Filter filter = NewFilter("20KB", "128KB", "512KB");
            filter.FilterItemOb[0].IsChecked = filter.FilterItemOb[2].IsChecked = true;
            filter.DisplayedFilterItemOb.RemoveAt(2);

            Assert.Equal(new[] { "20KB", "128KB", "512KB" }, filter.GetAllFilterItemSb().ToString().Split('|'));
            Assert.Equal(new[] { "20KB", "512KB" }, filter.GetAllCheckedFilterItemSb().ToString().Split('|'));
            Assert.Equal("20KB", filter.AllCheckedFilterItemSb.ToString().Split('|')[0]);
            Assert.Equal(new[] { "20KB" }, filter.GetDisplayedAllCheckedFilterItemSb().ToString().Split('|'));
            Assert.Equal(new[] { "20KB", "128KB" }, filter.GetDisplayedAllFilterItemSb().ToString().Split('|'));
        }
    }
}
