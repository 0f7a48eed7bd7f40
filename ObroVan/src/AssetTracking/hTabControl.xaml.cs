/*
 * Keeps a horizontal strip of tab items in a stack panel in step with an observable list, and
 * reports which tab the user picks. Changes to the list drive the panel: an add appends one item,
 * a removal rebuilds the whole panel and a reset empties it. Each item's selection event comes
 * back here. The handler clears the other items' selection and raises OnhTabItemSelectedChange
 * with the chosen item's index and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace ObroVan.AssetTracking
{
    public class hTabItemEventArg : EventArgs
    {
        public int Inedx { get; set; }
        public string TabName { get; set; }
    }

    /// <summary>
    /// Interaction logic for hTabControl.xaml
    /// </summary>
    public partial class hTabControl : UserControl
    {
        /// <summary>
        /// The change handler is attached in the constructor to the initial collection only; a
        /// collection assigned through this setter is not watched.
        /// </summary>
        public ObservableCollection<hTabItem> TabItemList
        {
            get { return _TabItemList; }
            set { _TabItemList = value; }
        }

        int AddItemCount = 0;
        public delegate void hTabControlItemHandler(object sender, hTabItemEventArg e);
        public event hTabControlItemHandler OnhTabItemSelectedChange;

        private ObservableCollection<hTabItem> _TabItemList = new ObservableCollection<hTabItem>();
        public hTabControl()
        {
            InitializeComponent();
            TabItemList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(TabList_CollectionChanged); 
        }

        void TabList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
           
                // Replace and Move changes match no branch and leave the panel as it was.
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    StackPanel_TabItems.Children.Clear();
                    return;
                }
                else if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // The newly added item is taken to be the last one, so the code assumes items
                    // are appended at the end. An unnamed item is named from the count, so a third
                    // item becomes item3.
                    hTabItem item =  TabItemList[TabItemList.Count() - 1];

                    if (string.IsNullOrEmpty(item.TabName))
                        item.TabName = "item" + TabItemList.Count().ToString();
                    
                    item.ShowSeparator = false;
                    item.hTabItemSelected += new EventHandler(Item_hTabItemSelected);
                    // Only the previous last item gains a separator, which leaves the new last
                    // item without one.
                    if (TabItemList.Count() > 1)
                        TabItemList[TabItemList.Count() - 2].ShowSeparator = true;
                    
                    StackPanel_TabItems.Children.Add(item);
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    // After a removal the panel is rebuilt from the list, and every item except
                    // the last shows a separator. Removing the handler before adding it keeps each
                    // item subscribed once, however many removals occur. Unnamed items here take
                    // their number from AddItemCount, a counter separate from the count used on
                    // add.
                    StackPanel_TabItems.Children.Clear();
                    foreach (hTabItem item in TabItemList)
                    {                        
                        if (string.IsNullOrEmpty(item.TabName))
                            item.TabName = "item" + ++AddItemCount;
                        item.ShowSeparator = TabItemList.IndexOf(item) < TabItemList.Count() - 1;
                        item.hTabItemSelected -= new EventHandler(Item_hTabItemSelected);
                        item.hTabItemSelected += new EventHandler(Item_hTabItemSelected);
                        if (TabItemList.Count() > 1)
                            TabItemList[TabItemList.Count() - 2].ShowSeparator = true;
                        StackPanel_TabItems.Children.Add(item);
                    }
                }
            
        }

        void Item_hTabItemSelected(object sender, EventArgs e)
        {
            foreach (hTabItem item in _TabItemList)
            {
                // Other items are matched by Text, so an item sharing the sender's Text keeps its
                // selection.
                if (item.Text != ((hTabItem)sender).Text) item.IsSelected = false;                   
            }
            
            if (((hTabItem)sender).IsSelected == false)
                ((hTabItem)sender).IsSelected = true;
            
            if (OnhTabItemSelectedChange != null)
            {
                this.OnhTabItemSelectedChange(this, new hTabItemEventArg() { Inedx = TabItemList.IndexOf(((hTabItem)sender)), TabName = ((hTabItem)sender).TabName });
            }
        }      


    }
}
