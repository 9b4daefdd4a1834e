/*
 * Pairs any value with a selection flag. The parameterless constructor leaves IsSelected false and
 * Item at the default for T.
 */
namespace access.track.Models.Common
{
    public class SelectableItem<T>
    {
        public bool IsSelected { get; set; }

        public T Item { get; set; }

        public SelectableItem()
        {
        }

        public SelectableItem(bool isSelected, T item)
        {

            IsSelected = isSelected;
            Item = item;

        }
    }
}
