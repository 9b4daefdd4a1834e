/*
 * Tappable view that passes its bound event model to a command supplied by its host. The tap
 * handler runs the command only when the binding context is an AdvancedEventModel, and passes that
 * model as the command parameter.
 */
using System;
using System.Windows.Input;
using access.track.Models.Calendar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace access.track.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalenderEvent : ContentView
    {
        /// <summary>
        /// The default is null, so until a host binds a command, taps do nothing.
        /// </summary>
        public static readonly BindableProperty CalenderEventCommandProperty =
            BindableProperty.Create(nameof(CalenderEventCommand), typeof(ICommand), typeof(CalenderEvent), null, BindingMode.TwoWay);
        public CalenderEvent()
        {
            InitializeComponent();
        }

        public ICommand CalenderEventCommand
        {
            get => (ICommand)GetValue(CalenderEventCommandProperty);
            set => SetValue(CalenderEventCommandProperty, value);
        }

        void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            // Any other binding context type, or none, gives null here and the tap is ignored.
            var model = this.BindingContext as AdvancedEventModel;
            if (model != null)
               this.CalenderEventCommand?.Execute(model);
        }
    }
}
