/*
 * Describes one navigation menu entry: a title, an icon, the target view type, an optional
 * parameter and a required permission name. Only IsSelected and IsVisible raise change
 * notifications, through ExtendedBindableObject's expression-based RaisePropertyChanged.
 */
using access.track.ViewModels.Base;
using System;

namespace access.track.Models.NavigationMenu
{
    public class NavigationMenuItem : ExtendedBindableObject
    {
        public string Title { get; set; }
        public string Icon { get; set; }

        /// <summary>
        /// ViewType is a Type, not an instance, and this class never creates the view itself.
        /// </summary>
        public Type ViewType { get; set; }
        public object NavigationParameter { get; set; }

        public string RequiredPermissionName { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        private bool _isVisible;
        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                _isVisible = value;
                RaisePropertyChanged(() => IsVisible);
            }
        }
    }
}
