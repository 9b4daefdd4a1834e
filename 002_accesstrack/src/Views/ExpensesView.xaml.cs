/*
 * Sets up the expenses page and shows its new button only for users whose function list holds one
 * fixed id.
 */
using access.track.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class ExpensesView : ContentPage, IXamarinView, Abp.Dependency.ITransientDependency
    {
        private readonly ExpensesViewModel _viewModel;

        public ExpensesView()
        {
            InitializeComponent();

            // A binding context that is not an ExpensesViewModel gives null here, and the
            // visibility check then throws.
            _viewModel = BindingContext as ExpensesViewModel;
            BindingContext = _viewModel;

            btnNew.IsVisible = _viewModel.FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b885"));
        }
    }
}
