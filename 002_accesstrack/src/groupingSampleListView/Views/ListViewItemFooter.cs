using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using access.track.Models.Warnings;
using Xamarin.Forms;

namespace groupingSampleListView.Views
{
    public class ListViewItemFooter : ListView
    {
        private ObservableCollection<GroupedWarningsModel> allItems;
        /// <summary>
        /// Entry 0 holds the group count; entry k holds the size of group k-1. Groups of 3 and 2
        /// give [2, 3, 2].
        /// </summary>
        private List<int> itemsInGroup;

        // Index of the group whose items are currently being set up.
        int currentgroup;

        protected override void SetupContent(Cell content, int index)
        {
            base.SetupContent(content, index);

            // In theory, this code will only run once after we construct the listview from the grouped lists
            if (allItems == null)
            {
                // ItemsSource must be an ObservableCollection<GroupedWarningsModel>; anything else
                // leaves allItems null and Count throws.
                allItems = ItemsSource as ObservableCollection<GroupedWarningsModel>;
                itemsInGroup = new List<int>();
                itemsInGroup.Add(allItems.Count);
                foreach (GroupedWarningsModel e in allItems)
                {
                    itemsInGroup.Add(e.Count);
                }

                Console.WriteLine($"There are {itemsInGroup.Count-1} groups in this list");
                int i = 0;
                foreach (int item in itemsInGroup)
                {
                    Console.WriteLine($"There are {item} items in group {i++}");
                }

                // Start on the count entry; the first index of 0 moves it to 1, the first group.
                currentgroup = 0;
            }

            // Move on to the next group whenever the index starts over at 0.
            if (index == 0 && ++currentgroup >= itemsInGroup.Count)
                currentgroup = 1;

            Console.WriteLine($"currentgroup: {currentgroup}, index: {index}");

            if (currentgroup == 0)
                return; // the first entry only holds the number of groups, so there is nothing to do.

            // If we're sitting on the last element of the group, show the footer buttons.
            if (index + 1 == itemsInGroup[currentgroup])
            {
                // The cell must be a ViewCell whose StackLayout has buttons at children 1 and 2.
                ViewCell v = content as ViewCell;
                StackLayout view = v.View as StackLayout;
                Button labelTemp = view.Children[1] as Button;
                Button labelTemp2 = view.Children[2] as Button;
                labelTemp.IsVisible = true;
                labelTemp2.IsVisible = true;
            }
        }
    }
}
