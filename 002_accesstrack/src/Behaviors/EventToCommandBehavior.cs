/*
 * Attaching looks the event up by reflection, builds a delegate of that event's own handler type
 * pointing at OnEvent, and subscribes it. Detaching unsubscribes the same stored delegate and the
 * BindingContextChanged handler. EventName must be set before the behavior is attached, because
 * the lookup happens only then.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace access.track.Behaviors
{
    /// <summary>
    /// Runs Command when the named event of the element it is attached to is raised, e.g. a
    /// page's Appearing bound to the view model's PageAppearingCommand. The behavior follows the
    /// element's BindingContext, so the command binding resolves against the view model.
    /// </summary>
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        private EventInfo _eventInfo;
        private Delegate _handler;

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            // Copies the current context once; the change handler below only covers later changes.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;

            _eventInfo = bindable.GetType().GetRuntimeEvent(EventName);
            if (_eventInfo == null)
                throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event '{EventName}' on {bindable.GetType().Name}");

            // OnEvent's (object, object) signature binds to any handler type whose arguments are
            // reference types, through delegate parameter contravariance; for example,
            // EventHandler<FocusEventArgs> works.
            _handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(_eventInfo.EventHandlerType, this);
            _eventInfo.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            // Removing the handler needs the exact delegate instance stored at attach.
            _eventInfo?.RemoveEventHandler(bindable, _handler);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            BindingContext = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = ((BindableObject)sender).BindingContext;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            var command = Command;
            // Event arguments are not forwarded: the command always receives null, and it is
            // skipped when it cannot execute.
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }
    }
}
