/*
 * Provides the attached property that wires a page to its view model, and the name mapping it
 * uses. Setting the property to true runs OnAutoWireViewModelChanged. That handler derives the
 * view-model type from the page's type and resolves it from the container as the BindingContext.
 */
using System;
using access.track.Core.Dependency;
using Xamarin.Forms;

namespace access.track.ViewModels.Base
{
    /// <summary>
    /// base:ViewManager.AutoWireViewModel="True" on a page sets its BindingContext to the view
    /// model named after it, from the container: access.track.Views[.Sub].XView gets
    /// access.track.ViewModels[.Sub].XViewModel.
    /// </summary>
    public static class ViewManager
    {
        public static readonly BindableProperty AutoWireViewModelProperty =
            BindableProperty.CreateAttached("AutoWireViewModel", typeof(bool), typeof(ViewManager), default(bool),
                propertyChanged: OnAutoWireViewModelChanged);

        public static bool GetAutoWireViewModel(BindableObject bindable)
        {
            return (bool)bindable.GetValue(AutoWireViewModelProperty);
        }

        public static void SetAutoWireViewModel(BindableObject bindable, bool value)
        {
            bindable.SetValue(AutoWireViewModelProperty, value);
        }

        public static Type GetViewModelType(Type viewType)
        {
            var viewModelName = viewType.FullName.Replace(".Views.", ".ViewModels.");
            // A name ending in View gains Model, any other gains ViewModel: ...Views.LoginView
            // becomes ...ViewModels.LoginViewModel, and ...Views.MainPage becomes
            // ...ViewModels.MainPageViewModel.
            viewModelName += viewModelName.EndsWith("View") ? "Model" : "ViewModel";
            return viewType.Assembly.GetType(viewModelName);
        }

        private static void OnAutoWireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(newValue is bool autoWire) || !autoWire || !(bindable is Element view))
            {
                return;
            }

            var viewModelType = GetViewModelType(view.GetType());
            // Only the view's own assembly is searched; with no match, the page is left without a
            // view model instead of throwing.
            if (viewModelType == null)
            {
                return;
            }

            view.BindingContext = DependencyResolver.Resolve(viewModelType);
        }
    }
}
