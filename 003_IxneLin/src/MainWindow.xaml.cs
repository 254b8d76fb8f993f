/*
 * Loads a parts catalog from the first embedded XML resource, lists the parts, and builds an
 * expandable check-box filter for every catalog property except Name. Typing in the part-number
 * combo box narrows a base set (initMcus) by substring match and rebuilds each filter's displayed
 * values from it. Checking a value intersects the base set with the checked values of the other
 * filters and then of this filter, refreshes the list and names, and shrinks the other filters to
 * values that still occur. The constructor must fill xhscmcus, initMcus, filterList and
 * filterProDic before any handler runs. Double-clicking a part writes its name to standard output
 * and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Serialization;

namespace IxneLin
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The deserialized catalog; it is the window's DataContext and also supplies the header
        /// texts read in InitializeDic.
        /// </summary>
        public XHSCMCUS xhscmcus { get; set; }
        /// <summary>
        /// Names offered in the combo box; searches and filter changes clear and refill this same
        /// instance instead of replacing it.
        /// </summary>
        public ObservableCollection<string> obName { get; set; }
        /// <summary>
        /// Parts whose name contains the current search text, the base set every filter narrows
        /// from; TextChanged refills this same instance.
        /// </summary>
        private ObservableCollection<XHSCMCU> initMcus = new ObservableCollection<XHSCMCU>();//所有初始化的MCU

        /// <summary>
        /// One Filter per XHSCMCU property except Name, in property order; handlers find a filter
        /// by name with First.
        /// </summary>
        private List<Filter> filterList = new List<Filter>();
        /// <summary>
        /// Maps each property name except Name to its expander header text.
        /// </summary>
        private Dictionary<string, string> filterProDic = new Dictionary<string, string>();


        public MainWindow()
        {
            InitializeComponent();
            // Must run first: it assigns xhscmcus used as DataContext and fills filterList and
            // filterProDic read by AddFilterExpanders.
            GetMCUS();
            DataContext = xhscmcus;
            // The combo box gets the window itself as context, so it reaches the window's public
            // properties such as obName rather than the catalog.
            ComboBox_PartNo.DataContext = this;

            AddFilterExpanders();
        }

        private void GetMCUS()
        {

            // Only the first resource whose name ends in ".xml" is read; the loop stops there.
            // With none, xhscmcus stays null.
            foreach (string fileName in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                if (fileName.EndsWith(".xml"))
                {
                    System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName);
                    XmlSerializer ser = new XmlSerializer(typeof(XHSCMCUS));
                    xhscmcus = (XHSCMCUS)ser.Deserialize(stream);
                    break;
                }
            }

            // The search text is trimmed and upper-cased but names are matched as they are; an
            // empty text matches every name, since Contains("") is true.
            initMcus = new ObservableCollection<XHSCMCU>(xhscmcus.xhscmcuList.Where(mcu => mcu.Name.Contains(ComboBox_PartNo.Text.Trim().ToUpper())));
            lvMcus.ItemsSource = initMcus;
            obName = new ObservableCollection<string>(initMcus.Select(mcu => mcu.Name));


            // Every property but Name becomes a filter. The two GetFilterItemOB calls give
            // separate collections of separate but equal FilterItem objects; later updates put
            // FilterItemOb objects into the displayed list.
            foreach (var item in typeof(XHSCMCU).GetProperties())
            {
                if (item.Name != "Name")
                {
                    Filter filter = new Filter
                    {
                        Name = item.Name,
                        FilterItemOb = GetFilterItemOB(item.Name),
                        DisplayedFilterItemOb = GetFilterItemOB(item.Name)//设置初始值
                    };
                    filter.GetAllFilterItemSb();
                    filterList.Add(filter);
                }
                // Called for every property, Name included, which InitializeDic skips.
                InitializeDic(item.Name);
            }
        }

        private void InitializeDic(string xhscmcuPro)
        {
            if (xhscmcuPro == "Type")
                filterProDic.Add(xhscmcuPro, "类型");
            else if (xhscmcuPro == "Serie")
                filterProDic.Add(xhscmcuPro, "系列");
            else
            {
                // Any other property P takes its header from the catalog's string property named
                // "PName"; for example a property Height reads HeightName. First throws if no such
                // property exists.
                if (xhscmcuPro != "Name")
                    filterProDic.Add(xhscmcuPro, (string)typeof(XHSCMCUS).GetProperties().Where(item => item.Name == $"{xhscmcuPro}Name").First().GetValue(xhscmcus));
            }
        }

        /// <summary>
        /// Builds one filter's UI: an expander with a mirrored header, holding an ALL box and a
        /// list of value check boxes; the inner panel switches back to left-to-right so the content
        /// is not mirrored.
        /// </summary>
        private Expander NewFilterExpander(Filter filter, double fontSize)
        {
            Expander expander = new Expander
            {
                Header = filterProDic[filter.Name],
                FontSize = fontSize,
                FlowDirection = FlowDirection.RightToLeft
            };

            StackPanel stackPanel = new StackPanel
            {
                FlowDirection = FlowDirection.LeftToRight
            };

            #region All Item
            CheckBox allCheckBox = new CheckBox
            {
                DataContext = filter,
                Content = "ALL"
            };
            // IsChecked binds to Filter.IsAllChecked and Tag to Filter.Name; AllCheckBox_Checked
            // reads the Tag to find its filter. Setting IsAllChecked to null gives the
            // indeterminate state, which raises neither Checked nor Unchecked.
            allCheckBox.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("IsAllChecked"));
            allCheckBox.SetBinding(FrameworkElement.TagProperty, new System.Windows.Data.Binding("Name"));
            allCheckBox.Checked += AllCheckBox_Checked;
            allCheckBox.Unchecked += AllCheckBox_Checked;
            stackPanel.Children.Add(allCheckBox);
            #endregion

            ListView listView = new ListView
            {
                ItemTemplate = Resources["CheckBoxItemListViewTemplate"] as DataTemplate,
                ItemsSource = filter.DisplayedFilterItemOb
            };
            // Sorting is put on the collection's default view, so it applies to
            // DisplayedFilterItemOb however items are later added.
            CollectionView collectionView = (CollectionView)CollectionViewSource.GetDefaultView(listView.ItemsSource);
            // These three filters sort as plain strings; the others sort by length first, so
            // "8","16","32" stays in that order, where plain string order would give
            // "16","32","8".
            if (filter.Name == "FootPrint" || filter.Name == "Height" || filter.Name == "PinDis")
                collectionView.SortDescriptions.Add(new SortDescription("FItem", ListSortDirection.Ascending));
            else
            {
                collectionView.SortDescriptions.Add(new SortDescription("FItem.Length", ListSortDirection.Ascending));
                collectionView.SortDescriptions.Add(new SortDescription("FItem", ListSortDirection.Ascending));
            }
            stackPanel.Children.Add(listView);

            expander.Content = stackPanel;
            return expander;
        }

        private void AddFilterExpanders()
        {
            foreach (Filter filter in filterList)
                FilterStackPanel.Children.Add(NewFilterExpander(filter, 14));
        }

        /// <summary>
        /// Collects the distinct values of property filterName across initMcus in first-seen order,
        /// each unchecked and removable; the property must be string-typed for the cast. A name
        /// matching no property gives an empty collection.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<FilterItem> GetFilterItemOB(string filterName)
        {
            System.Collections.ObjectModel.ObservableCollection<FilterItem> filterItemOB = new System.Collections.ObjectModel.ObservableCollection<FilterItem>();
            foreach (XHSCMCU mcu in initMcus)
            {
                foreach (PropertyInfo item in typeof(XHSCMCU).GetProperties())
                {
                    if (item.Name == filterName)
                    {
                        string fItem = (string)item.GetValue(mcu);
                        if (filterItemOB.Where(f => f.FItem == fItem).Count() == 0)
                            filterItemOB.Add(new FilterItem
                            {
                                FItem = fItem,
                                FName = filterName,
                                IsChecked = false,
                                IsRemovable = true
                            });
                    }
                }
            }
            return filterItemOB;
        }

        private void ComboBox_PartNo_TextChanged(object sender, TextChangedEventArgs e)
        {
            //搜索时，重置showfilterItem, 根据覆盖面搜索到的mcu筛选再更新filterItemOB
            initMcus.Clear();
            // A new search always starts from the full catalog, not from the current filter
            // result.
            foreach (XHSCMCU mcu in xhscmcus.xhscmcuList.Where(mcu => mcu.Name.Contains(ComboBox_PartNo.Text.Trim().ToUpper())))
                initMcus.Add(mcu);
            // Reassigned because CheckBox_Checked may have set the list's source to a separate
            // filtered list.
            lvMcus.ItemsSource = initMcus;

            obName.Clear();
            foreach (string name in initMcus.Select(mcu => mcu.Name))
                obName.Add(name);

            #region 保持光标在文字框后面
            // Keeps the drop-down open so the matching names show while typing.
            if (!ComboBox_PartNo.IsDropDownOpen)
                ComboBox_PartNo.IsDropDownOpen = true;

            //获取 文字框
            TextBox textBox = ComboBox_PartNo.Template.FindName("PART_EditableTextBox", ComboBox_PartNo) as TextBox;
            //使文字框光标位置保持在文字框后面
            if (textBox != null)
            {
                textBox.CaretIndex = textBox.Text.Length;
            }
            #endregion

            //更改filteritem的数量
            foreach (Filter item in filterList)
            {
                // A new search rebuilds each displayed list from scratch (isInit true) using only the
                // matching parts, then drops every check and clears the ALL box. The rebuilt lists
                // get their check boxes only at the next layout, so dropping the checks here raises
                // no CheckBox_Checked.
                UpdateFilterItemOB(item.Name, initMcus.ToList(), true);
                // After the rebuild the displayed list holds these FilterItemOb objects, so
                // clearing them clears the visible checks.
                foreach (FilterItem subItem1 in item.FilterItemOb)
                    subItem1.IsChecked = false;
                item.IsAllChecked = false;
            }
        }

        /// <summary>
        /// Mark and sweep: every displayed item is marked removable, each value found in filtedmcus
        /// is unmarked (added from FilterItemOb if not shown), then marked items are dropped.
        /// Example: shown {A,B}, parts with B and C leave {B,C}. With isInit the list starts empty
        /// and ends holding exactly the values present.
        /// </summary>
        private void UpdateFilterItemOB(string filterName, List<XHSCMCU> filtedmcus, bool isInit)
        {
            ObservableCollection<FilterItem> displayedFilterItemOB = filterList.Where(f => f.Name == filterName).First().DisplayedFilterItemOb;
            if (isInit) displayedFilterItemOB.Clear();
            foreach (FilterItem item in displayedFilterItemOB)
                item.IsRemovable = true;
            foreach (XHSCMCU mcu in filtedmcus)
            {
                foreach (PropertyInfo item in typeof(XHSCMCU).GetProperties())
                {
                    if (item.Name == filterName)
                    {

                        string fItem = (string)item.GetValue(mcu);
                        if (displayedFilterItemOB.Where(f => f.FItem == fItem).Count() == 0)
                        {
                            // The value must already exist in FilterItemOb, which was built from
                            // initMcus at start-up.
                            FilterItem filterItem = filterList.Where(f => f.Name == filterName).First().FilterItemOb.Where(fi => fi.FItem == fItem).First();
                            filterItem.IsRemovable = false;
                            displayedFilterItemOB.Add(filterItem);

                        }
                        else
                            displayedFilterItemOB.Where(f => f.FItem == fItem).First().IsRemovable = false;
                    }
                }
            }

            // Walks backwards so RemoveAt does not shift items not yet visited.
            for (int i = displayedFilterItemOB.Count - 1; i >= 0; i--)
            {
                if (displayedFilterItemOB[i].IsRemovable)
                    displayedFilterItemOB.RemoveAt(i);
            }
        }

        /// <summary>
        /// 设置光标赋值输入文字在大写
        /// 获得输入汉子后的焦点，使光标保持在文字框后面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_PartNo_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = ComboBox_PartNo.Template.FindName("PART_EditableTextBox", ComboBox_PartNo) as TextBox;
            if (textBox != null)
            {
                // Turns off the input method and forces upper case, so typed text matches the
                // upper-cased search.
                System.Windows.Input.InputMethod.SetIsInputMethodEnabled(textBox, false);
                textBox.CharacterCasing = CharacterCasing.Upper;
            }
        }


        private void AllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox allCheckbox = sender as CheckBox;
            // A null (indeterminate) state counts as unchecked; every displayed item takes the
            // box's state.
            bool bChecked = allCheckbox.IsChecked == true;
            string filterName = (string)allCheckbox.Tag;
            Filter filter = filterList.Where(f => f.Name == filterName).First();
            for (int i = filter.DisplayedFilterItemOb.Count - 1; i >= 0; i--)
                filter.DisplayedFilterItemOb[i].IsChecked = bChecked;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            string filterName = (string)checkBox.Tag;
            Filter filter = filterList.Where(f => f.Name == filterName).First();
            // A value check box carries the filter name in Tag and the value in Content; its state
            // is copied onto the matching FilterItemOb object.
            FilterItem fi = filter.FilterItemOb.Where(f => f.FItem == (string)checkBox.Content).First();
            fi.IsChecked = checkBox.IsChecked == true;

            StringBuilder checkedSb = filter.GetDisplayedAllCheckedFilterItemSb();

            // With no value checked this filter does not narrow, so it falls back to
            // AllFilterItemSb.
            StringBuilder sb = checkedSb.Length == 0 ? filter.AllFilterItemSb : checkedSb;

            //根据sb筛选并更新lv
            ObservableCollection<XHSCMCU> preFiltedMcuList = GetPreFiltMcuList(filterName);
            // Both strings are split on '|' and a part is kept only when its property value equals
            // one segment exactly.
            List<XHSCMCU> filtedMcuList = preFiltedMcuList.Where(mcu => sb.ToString().Split('|').Any(filterItem => filterItem == (string)typeof(XHSCMCU).GetProperties().Where(item => item.Name == filterName).First().GetValue(mcu))).ToList();
            lvMcus.ItemsSource = filtedMcuList;
            obName.Clear();
            foreach (string name in filtedMcuList.Select(mcu => mcu.Name))
                obName.Add(name);

            //更改filteritem的数量，及allcheckbox的状态
            foreach (Filter item in filterList)
            {
                // Only the other filters shrink; this filter keeps its values so unchecked ones
                // stay selectable.
                if (item.Name != filterName)
                    UpdateFilterItemOB(item.Name, filtedMcuList, false);

                // ALL state: none checked gives false, all displayed checked (equal joined
                // lengths) gives true, otherwise null.
                if (item.GetDisplayedAllCheckedFilterItemSb().Length == 0) item.IsAllChecked = false;
                else if (item.GetDisplayedAllCheckedFilterItemSb().Length == item.GetDisplayedAllFilterItemSb().Length) item.IsAllChecked = true;
                else item.IsAllChecked = null;
            }

            // When the last check is removed, this filter too shrinks to the values in the shown
            // parts and every check is cleared.
            if (checkedSb.Length == 0)
            {
                UpdateFilterItemOB(filterName, filtedMcuList, false);
                filter.IsAllChecked = false;

                foreach (FilterItem subItem1 in filter.FilterItemOb)
                    subItem1.IsChecked = false;

            }
            else
            {
                if (checkedSb.Length == filter.GetDisplayedAllFilterItemSb().Length)
                    filter.IsAllChecked = true;
                else
                    filter.IsAllChecked = null;
            }
        }

        /// <summary>
        /// Starts from initMcus and intersects it with each other filter's checked values, skipping
        /// filters with none checked; when nothing narrows it returns initMcus itself.
        /// </summary>
        public ObservableCollection<XHSCMCU> GetPreFiltMcuList(string thisFilterName)
        {

            //获得该filter筛选前的MCULIST
            ObservableCollection<XHSCMCU> preFiltedMcus = initMcus;
            foreach (Filter filter in filterList)
            {
                if (filter.Name == thisFilterName)
                    continue;
                // Refreshes AllCheckedFilterItemSb before it is read on the next line.
                filter.GetAllCheckedFilterItemSb();
                if (filter.AllCheckedFilterItemSb.Length != 0)
                    preFiltedMcus = new ObservableCollection<XHSCMCU>(preFiltedMcus.Where(mcu => filter.AllCheckedFilterItemSb.ToString().Split('|').Any(subItem2 => subItem2 == (string)typeof(XHSCMCU).GetProperties().Where(item => item.Name == filter.Name).First().GetValue(mcu))));
            }

            return preFiltedMcus;
        }

        /// <summary>
        /// Walks up the visual tree and returns the nearest ancestor of type T, or null on reaching
        /// the root.
        /// </summary>
        public T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parentObj = VisualTreeHelper.GetParent(child);
            if (parentObj == null)
                return null;

            T parent = parentObj as T;
            if (parent != null)
                return parent;
            else
                return FindVisualParent<T>(parentObj);
        }

        /// <summary>
        /// Depth-first; a found check box is not searched inside.
        /// </summary>
        public List<CheckBox> GetAllCheckBoxes(DependencyObject parent)
        {
            //存放获取到的控件
            List<CheckBox> chkboxs = new List<CheckBox>();
            //获取parent的子元素个数
            int count = VisualTreeHelper.GetChildrenCount(parent);
            //遍历count次，可以获取并存放到集合里
            for (int i = 0; i < count; i++)
            {
                //从可视化树中获取一个子元素并将其赋给checkboxobj
                DependencyObject checkboxobj = VisualTreeHelper.GetChild(parent, i);
                //判断元素是否是CheckBox类型
                if (checkboxobj is CheckBox)
                {
                    //将CheckBox类型的元素添加到集合中
                    chkboxs.Add(checkboxobj as CheckBox);
                }
                else
                {
                    //不是的话继续递归确定
                    chkboxs.AddRange(GetAllCheckBoxes(checkboxobj));
                }
            }
            //返回所有获取的CheckBox类型的元素
            return chkboxs;
        }

        /// <summary>
        /// Only checked boxes are collected; an unchecked check box is searched inside like any
        /// other element.
        /// </summary>
        public List<CheckBox> GetAllCheckedBoxes(DependencyObject parent)
        {
            //存放获取到的控件
            List<CheckBox> chkboxs = new List<CheckBox>();
            //获取parent的子元素个数
            int count = VisualTreeHelper.GetChildrenCount(parent);
            //遍历count次，可以获取并存放到集合里
            for (int i = 0; i < count; i++)
            {
                //从可视化树中获取一个子元素并将其赋给checkboxobj
                DependencyObject checkboxobj = VisualTreeHelper.GetChild(parent, i);
                //判断元素是否是CheckBox类型
                if (checkboxobj is CheckBox && ((CheckBox)checkboxobj).IsChecked == true)
                {
                    //将CheckBox类型的元素添加到集合中
                    chkboxs.Add(checkboxobj as CheckBox);
                }
                else
                {
                    //不是的话继续递归确定
                    chkboxs.AddRange(GetAllCheckedBoxes(checkboxobj));
                }
            }
            //返回所有获取的CheckBox类型的元素
            return chkboxs;
        }

        /// <summary>
        /// 在Listview项的内容里设置双击事件
        /// </summary>
        private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The sender is the clicked ListViewItem and its Content the bound part; anything else
            // ends here.
            XHSCMCU item = (sender as ListViewItem).Content as XHSCMCU;
            if (item == null)
                return;

            // The name goes between two fixed markers so it can be cut out of the output stream;
            // the window then closes.
            Console.Write("TELVITO??|" + item.Name + "TELVITO!!|");
            Close();
        }
    }
}
