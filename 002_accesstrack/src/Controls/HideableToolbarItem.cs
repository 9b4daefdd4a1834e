/*
 * Toolbar item that shows or hides itself by adding itself to, or removing itself from, the
 * ToolbarItems of an assigned ParentPage. Every IsVisible change goes through the static handler,
 * which does nothing while ParentPage is null. The default is false, so the item stays off the
 * toolbar unless set true.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace access.track.Controls
{
    public class HideableToolbarItem : ToolbarItem
    {
        public static BindableProperty IsVisibleProperty =
            BindableProperty.Create(
                propertyName: nameof(IsVisible),
                returnType:   typeof(bool),
                declaringType:typeof(HideableToolbarItem),
                defaultValue: false,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnIsVisibleChanged);

        public HideableToolbarItem()
        {
            InitVisibility();
        }

        async void InitVisibility()
        {
            // The 100 ms wait lets initializers or XAML assign ParentPage first. If it is still
            // null afterwards, nothing happens until IsVisible changes again.
            await Task.Delay(100);
            OnIsVisibleChanged(this, false, IsVisible);
        }

        public ContentPage ParentPage
        {
            get;
            set;
        }

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            bool isVisible;
            var hideableToolbarItem = bindable as HideableToolbarItem;
            if (hideableToolbarItem == null)
            {
                return;
            }
            if (hideableToolbarItem.ParentPage == null)
            {
                return;
            }
            var toolBar = hideableToolbarItem.ParentPage.ToolbarItems;
            if (newValue is bool)
            {
                isVisible = (bool)newValue;

                // The Contains checks stop a second add, or a remove of an item that is absent.
                if (isVisible && !toolBar.Contains(hideableToolbarItem))
                {
                    toolBar.Add(hideableToolbarItem);
                }
                else if (!isVisible && toolBar.Contains(hideableToolbarItem))
                {
                    toolBar.Remove(hideableToolbarItem);
                }
            }
        }
    }
}
