/*
 * The control keeps its check boxes and SelectedItems in step in both directions. The
 * property-changed callbacks move CollectionChanged handlers from the old collection to the new
 * one, so any later edit to MulItemsSource rebuilds the boxes and any outside edit to
 * SelectedItems re-checks them. The updating flag stops each direction from echoing back: while
 * boxes are set from SelectedItems their Checked events are ignored, and while a click edits
 * SelectedItems the collection's own change event is ignored. A clicked row is turned into a
 * toggle of its box and then deselected.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace PinConfig
{
    /// <summary>
    /// A ComboBox whose drop-down shows one check box per entry of MulItemsSource. Checked entries
    /// are kept in SelectedItems (the bound collection is changed in place) and shown in Text,
    /// joined with "|".
    /// </summary>
    public class MultiSelectComboBox : ComboBox
    {
        /// <summary>
        /// Setting this property runs OnMulItemsSourceChanged, which moves the change handler to
        /// the new collection and rebuilds every check box.
        /// </summary>
        public static readonly DependencyProperty MulItemsSourceProperty = DependencyProperty.Register(
            "MulItemsSource", typeof(ObservableCollection<string>), typeof(MultiSelectComboBox),
            new PropertyMetadata(null, OnMulItemsSourceChanged));

        /// <summary>
        /// Two-way by default, so a binding needs no Mode; the control edits the bound collection
        /// in place rather than assigning a new one.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            "SelectedItems", typeof(ObservableCollection<string>), typeof(MultiSelectComboBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemsChanged));

        public ObservableCollection<string> MulItemsSource
        {
            get { return (ObservableCollection<string>)GetValue(MulItemsSourceProperty); }
            set { SetValue(MulItemsSourceProperty, value); }
        }

        public ObservableCollection<string> SelectedItems
        {
            get { return (ObservableCollection<string>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        /// <summary>
        /// True while the control is itself writing check states or SelectedItems; both change
        /// handlers test it to skip their own echo.
        /// </summary>
        bool updating;

        public MultiSelectComboBox()
        {
            // The text box shows the joined selection; it is not typed into.
            IsEditable = true;
            IsReadOnly = true;
            // With text search off, keys typed into the box are not matched against items, so no
            // row gets selected and toggled that way.
            IsTextSearchEnabled = false;
        }

        static void OnMulItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (MultiSelectComboBox)d;
            // Unhooking first means a replaced collection no longer triggers rebuilds of this box.
            if (e.OldValue is ObservableCollection<string> oldItems)
                oldItems.CollectionChanged -= box.ItemsSourceCollectionChanged;
            if (e.NewValue is ObservableCollection<string> newItems)
                newItems.CollectionChanged += box.ItemsSourceCollectionChanged;
            box.BuildItems();
        }

        static void OnSelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (MultiSelectComboBox)d;
            if (e.OldValue is ObservableCollection<string> oldItems)
                oldItems.CollectionChanged -= box.SelectedCollectionChanged;
            if (e.NewValue is ObservableCollection<string> newItems)
                newItems.CollectionChanged += box.SelectedCollectionChanged;
            // A null SelectedItems unchecks every box and empties Text.
            box.SyncFromSelection();
        }

        void ItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            BuildItems();
        }

        void SelectedCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!updating)
                SyncFromSelection();
        }

        /// <summary>
        /// One check box per entry of MulItemsSource, checked when SelectedItems holds it.
        /// </summary>
        void BuildItems()
        {
            // Check boxes go into Items directly, so ItemsSource must stay unset; WPF rejects
            // changes to Items while ItemsSource is in use.
            Items.Clear();
            if (MulItemsSource == null)
                return;
            foreach (string item in MulItemsSource)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Content = item;
                checkBox.HorizontalAlignment = HorizontalAlignment.Stretch;
                // Both events share one handler, which reads IsChecked to choose between adding
                // and removing.
                checkBox.Checked += CheckBox_CheckedChanged;
                checkBox.Unchecked += CheckBox_CheckedChanged;
                Items.Add(checkBox);
            }
            // New boxes start unchecked; this sets them from SelectedItems.
            SyncFromSelection();
        }

        void SyncFromSelection()
        {
            updating = true;
            foreach (var obj in Items)
            {
                // Boxes are matched by their content string, so duplicate entries in
                // MulItemsSource are checked or unchecked together.
                if (obj is CheckBox checkBox)
                    checkBox.IsChecked = SelectedItems != null && SelectedItems.Contains((string)checkBox.Content);
            }
            updating = false;
            UpdateText();
        }

        void CheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // With no SelectedItems the click still flips the box, but nothing is stored and Text
            // is left as it was.
            if (updating || SelectedItems == null)
                return;
            CheckBox checkBox = (CheckBox)sender;
            string item = (string)checkBox.Content;
            updating = true;
            // The Contains test keeps each entry at most once; unchecking removes one occurrence.
            if (checkBox.IsChecked == true && !SelectedItems.Contains(item))
                SelectedItems.Add(item);
            else if (checkBox.IsChecked != true)
                SelectedItems.Remove(item);
            updating = false;
            UpdateText();
        }

        void UpdateText()
        {
            // Text follows the order of SelectedItems: checking "B" and then "A" into an empty
            // collection gives "B|A".
            string text = SelectedItems == null ? "" : string.Join("|", SelectedItems);
            // SetCurrentValue keeps any binding on Text in place; the comparison skips a change
            // that would not alter anything.
            if (Text != text)
                SetCurrentValue(TextProperty, text);
        }

        /// <summary>
        /// Items are picked with their check boxes only; a row selection is undone at once.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // Setting SelectedIndex to -1 below enters this method again; this test stops that
            // second pass.
            if (SelectedIndex != -1)
            {
                if (SelectedItem is CheckBox checkBox)
                    checkBox.IsChecked = checkBox.IsChecked != true;
                SelectedIndex = -1;
                UpdateText();
            }
        }
    }
}
