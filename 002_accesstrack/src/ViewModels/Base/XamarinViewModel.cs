using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using access.track.Core.Dependency;
using access.track.Services.Modal;
using access.track.Services.Navigation;
using access.track.UI;
using Abp.Dependency;

namespace access.track.ViewModels.Base
{
    /// <summary>
    /// Base of the view models: registered in the container, so pages get them through
    /// ViewManager.AutoWireViewModel or DependencyResolver.
    /// </summary>
    public abstract class XamarinViewModel : ExtendedBindableObject, ITransientDependency
    {
        private bool _isBusy;
        private INavigationService _navigationService;
        private IModalService _modalService;

        protected INavigationService NavigationService => _navigationService ??= DependencyResolver.Resolve<INavigationService>();

        protected IModalService ModalService => _modalService ??= DependencyResolver.Resolve<IModalService>();

        public virtual bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        /// <summary>
        /// Runs func with IsBusy set and the loading dialog shown; both are cleared afterwards,
        /// also when func throws (the exception goes on to the caller).
        /// </summary>
        public async Task SetBusyAsync(Func<Task> func, string loadingMessage = null)
        {
            IsBusy = true;
            try
            {
                await UserDialogHelper.SetBusyAsync(func, loadingMessage);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Stores the value and announces the change; false when the value was already there.
        /// </summary>
        public bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Receives the parameter the page was opened with (PageService calls it after creating the page).
        /// </summary>
        public virtual Task InitializeAsync(object navigationData)
        {
            return Task.CompletedTask;
        }
    }
}
