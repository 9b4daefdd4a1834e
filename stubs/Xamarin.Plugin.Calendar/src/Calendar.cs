// Stand-in for Xamarin.Plugin.Calendar: the calendar view. It shows its header template (bound to
// the calendar: month text, previous/next arrows) above the days of the shown month (or week),
// each a label to tap; a tapped day becomes the selected date and DayTappedCommand runs with it.
// MultiSelectionCalendar toggles the tapped day in SelectedDates instead. Below the days, the
// selected day's events, each shown through the event template.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Plugin.Calendar.Enums;
using Xamarin.Plugin.Calendar.Models;

namespace Xamarin.Plugin.Calendar.Controls
{
    /// <summary>
    /// This stub has no swipe gestures, so the shown month changes only through the arrow commands
    /// or the date properties; the real calendar can also change it by swiping.
    /// </summary>
    public class Calendar : ContentView
    {
        public static readonly BindableProperty CultureProperty = Create(nameof(Culture), typeof(CultureInfo), CultureInfo.CurrentCulture);
        public static readonly BindableProperty DayProperty = Create(nameof(Day), typeof(int), DateTime.Today.Day, BindingMode.TwoWay, (c, o, n) => c.ShowDate(c.Year, c.Month, (int)n));
        public static readonly BindableProperty MonthProperty = Create(nameof(Month), typeof(int), DateTime.Today.Month, BindingMode.TwoWay, (c, o, n) => c.ShowDate(c.Year, (int)n, c.Day));
        public static readonly BindableProperty YearProperty = Create(nameof(Year), typeof(int), DateTime.Today.Year, BindingMode.TwoWay, (c, o, n) => c.ShowDate((int)n, c.Month, c.Day));
        public static readonly BindableProperty ShownDateProperty = Create(nameof(ShownDate), typeof(DateTime), DateTime.Today, BindingMode.TwoWay, (c, o, n) => c.OnShownDateChanged());
        public static readonly BindableProperty SelectedDateProperty = Create(nameof(SelectedDate), typeof(DateTime?), null, BindingMode.TwoWay);
        public static readonly BindableProperty DayTappedCommandProperty = Create(nameof(DayTappedCommand), typeof(ICommand), null);
        public static readonly BindableProperty EventsProperty = Create(nameof(Events), typeof(EventCollection), null);
        /// <summary>
        /// Stored but never read here, so no footer is drawn; the real calendar shows a footer
        /// under the days when this is true.
        /// </summary>
        public static readonly BindableProperty FooterSectionVisibleProperty = Create(nameof(FooterSectionVisible), typeof(bool), true);
        public static readonly BindableProperty MaximumDateProperty = Create(nameof(MaximumDate), typeof(DateTime), DateTime.MaxValue);
        public static readonly BindableProperty MinimumDateProperty = Create(nameof(MinimumDate), typeof(DateTime), DateTime.MinValue);
        public static readonly BindableProperty SelectedDayBackgroundColorProperty = Create(nameof(SelectedDayBackgroundColor), typeof(Color), Color.FromHex("#2196F3"));
        public static readonly BindableProperty ShowMonthPickerProperty = Create(nameof(ShowMonthPicker), typeof(bool), true, propertyChanged: (c, o, n) => c.OnPropertyChanged(nameof(ShowLayoutUnitPicker)));
        public static readonly BindableProperty HeaderSectionTemplateProperty = Create(nameof(HeaderSectionTemplate), typeof(DataTemplate), null);
        public static readonly BindableProperty EventTemplateProperty = Create(nameof(EventTemplate), typeof(DataTemplate), null);
        public static readonly BindableProperty ArrowsColorProperty = Create(nameof(ArrowsColor), typeof(Color), Color.Black);
        public static readonly BindableProperty CalendarLayoutProperty = Create(nameof(CalendarLayout), typeof(WeekLayout), WeekLayout.Month);

        private bool _syncing;

        public Calendar()
        {
            PrevLayoutUnitCommand = new Command(() => ShownDate = Step(-1));
            NextLayoutUnitCommand = new Command(() => ShownDate = Step(1));
            Render();
        }

        protected static BindableProperty Create(string name, Type type, object defaultValue, BindingMode mode = BindingMode.OneWay, Action<Calendar, object, object> propertyChanged = null) =>
            BindableProperty.Create(name, type, typeof(Calendar), defaultValue, mode,
                propertyChanged: (b, o, n) => { var c = (Calendar)b; propertyChanged?.Invoke(c, o, n); c.Render(); });

        public CultureInfo Culture { get => (CultureInfo)GetValue(CultureProperty); set => SetValue(CultureProperty, value); }
        public int Day { get => (int)GetValue(DayProperty); set => SetValue(DayProperty, value); }
        public int Month { get => (int)GetValue(MonthProperty); set => SetValue(MonthProperty, value); }
        public int Year { get => (int)GetValue(YearProperty); set => SetValue(YearProperty, value); }
        public DateTime ShownDate { get => (DateTime)GetValue(ShownDateProperty); set => SetValue(ShownDateProperty, value); }
        public DateTime? SelectedDate { get => (DateTime?)GetValue(SelectedDateProperty); set => SetValue(SelectedDateProperty, value); }
        public ICommand DayTappedCommand { get => (ICommand)GetValue(DayTappedCommandProperty); set => SetValue(DayTappedCommandProperty, value); }
        public EventCollection Events { get => (EventCollection)GetValue(EventsProperty); set => SetValue(EventsProperty, value); }
        public bool FooterSectionVisible { get => (bool)GetValue(FooterSectionVisibleProperty); set => SetValue(FooterSectionVisibleProperty, value); }
        public DateTime MaximumDate { get => (DateTime)GetValue(MaximumDateProperty); set => SetValue(MaximumDateProperty, value); }
        public DateTime MinimumDate { get => (DateTime)GetValue(MinimumDateProperty); set => SetValue(MinimumDateProperty, value); }
        public Color SelectedDayBackgroundColor { get => (Color)GetValue(SelectedDayBackgroundColorProperty); set => SetValue(SelectedDayBackgroundColorProperty, value); }
        public bool ShowMonthPicker { get => (bool)GetValue(ShowMonthPickerProperty); set => SetValue(ShowMonthPickerProperty, value); }
        public DataTemplate HeaderSectionTemplate { get => (DataTemplate)GetValue(HeaderSectionTemplateProperty); set => SetValue(HeaderSectionTemplateProperty, value); }
        public DataTemplate EventTemplate { get => (DataTemplate)GetValue(EventTemplateProperty); set => SetValue(EventTemplateProperty, value); }
        public Color ArrowsColor { get => (Color)GetValue(ArrowsColorProperty); set => SetValue(ArrowsColorProperty, value); }
        public WeekLayout CalendarLayout { get => (WeekLayout)GetValue(CalendarLayoutProperty); set => SetValue(CalendarLayoutProperty, value); }

        // Read by the header template.
        public bool ShowLayoutUnitPicker => ShowMonthPicker;
        public string LayoutUnitText
        {
            get
            {
                var name = Culture.DateTimeFormat.GetMonthName(ShownDate.Month);
                return name.Length == 0 ? name : char.ToUpper(name[0], Culture) + name.Substring(1);
            }
        }
        public ICommand PrevLayoutUnitCommand { get; }
        public ICommand NextLayoutUnitCommand { get; }

        private DateTime Step(int direction)
        {
            switch (CalendarLayout)
            {
                case WeekLayout.Week: return ShownDate.AddDays(7 * direction);
                case WeekLayout.TwoWeek: return ShownDate.AddDays(14 * direction);
                default: return ShownDate.AddMonths(direction);
            }
        }

        private void ShowDate(int year, int month, int day)
        {
            if (_syncing) return;
            _syncing = true;
            ShownDate = new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month)));
            _syncing = false;
        }

        private void OnShownDateChanged()
        {
            OnPropertyChanged(nameof(LayoutUnitText));
            if (_syncing) return;
            _syncing = true;
            Year = ShownDate.Year;
            Month = ShownDate.Month;
            Day = ShownDate.Day;
            _syncing = false;
        }

        protected virtual bool IsSelected(DateTime day) => SelectedDate?.Date == day;

        protected virtual void OnDayTapped(DateTime day) => SelectedDate = day;

        private void DayTapped(DateTime day)
        {
            OnDayTapped(day);
            if (DayTappedCommand?.CanExecute(day) == true)
                DayTappedCommand.Execute(day);
        }

        protected void Render()
        {
            var section = new StackLayout();
            if (HeaderSectionTemplate?.CreateContent() is View header)
            {
                header.BindingContext = this;
                section.Children.Add(header);
            }

            var days = new Grid();
            for (var column = 0; column < 7; column++)
                days.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var firstDayOfWeek = (int)Culture.DateTimeFormat.FirstDayOfWeek;
            for (var column = 0; column < 7; column++)
                days.Children.Add(new Label { Text = Culture.DateTimeFormat.AbbreviatedDayNames[(firstDayOfWeek + column) % 7], HorizontalTextAlignment = TextAlignment.Center }, column, 0);

            DateTime first, last;
            if (CalendarLayout == WeekLayout.Week || CalendarLayout == WeekLayout.TwoWeek)
            {
                first = ShownDate.Date.AddDays(-(((int)ShownDate.DayOfWeek - firstDayOfWeek + 7) % 7));
                last = first.AddDays(CalendarLayout == WeekLayout.Week ? 6 : 13);
            }
            else
            {
                first = new DateTime(ShownDate.Year, ShownDate.Month, 1);
                last = first.AddMonths(1).AddDays(-1);
            }

            var row = 1;
            // Only the days of the shown month or week get a label here, so the cells before the
            // first day stay empty; the real calendar also fills them with days of the
            // neighbouring months, which OtherMonthDayIsVisible can hide.
            for (var day = first; day <= last; day = day.AddDays(1))
            {
                var column = ((int)day.DayOfWeek - firstDayOfWeek + 7) % 7;
                if (column == 0 && day != first) row++;

                var label = new Label { Text = day.Day.ToString(Culture), HorizontalTextAlignment = TextAlignment.Center };
                var selected = IsSelected(day);
                // Here a day with events is always marked by recolouring its label, while the real
                // calendar chooses the mark, such as a dot under the day, through
                // EventIndicatorType.
                var look = Events != null && Events.TryGetValue(day, out var events) ? events as IPersonalizableDayEvent : null;
                if (selected)
                {
                    label.BackgroundColor = look?.EventIndicatorSelectedColor ?? SelectedDayBackgroundColor;
                    label.TextColor = look?.EventIndicatorSelectedTextColor ?? Color.White;
                }
                else if (look != null)
                {
                    label.BackgroundColor = look.EventIndicatorColor ?? Color.Default;
                    label.TextColor = look.EventIndicatorTextColor ?? Color.Default;
                }

                if (day >= MinimumDate.Date && day <= MaximumDate.Date)
                {
                    var tapped = day;
                    label.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => DayTapped(tapped)) });
                }
                else
                    label.IsEnabled = false;

                days.Children.Add(label, column, row);
            }

            section.Children.Add(days);

            if (EventTemplate != null && SelectedDate.HasValue && Events != null && Events.TryGetValue(SelectedDate.Value, out var dayEvents))
            {
                foreach (var item in dayEvents)
                {
                    if (EventTemplate.CreateContent() is View view)
                    {
                        view.BindingContext = item;
                        section.Children.Add(view);
                    }
                }
            }
            Content = section;
        }
    }

    public class MultiSelectionCalendar : Calendar
    {
        public static readonly BindableProperty SelectedDatesProperty = Create(nameof(SelectedDates), typeof(List<DateTime>), null, BindingMode.TwoWay);

        public List<DateTime> SelectedDates { get => (List<DateTime>)GetValue(SelectedDatesProperty); set => SetValue(SelectedDatesProperty, value); }

        protected override bool IsSelected(DateTime day) => SelectedDates?.Contains(day) == true;

        protected override void OnDayTapped(DateTime day)
        {
            var dates = SelectedDates?.ToList() ?? new List<DateTime>();
            if (!dates.Remove(day))
                dates.Add(day);
            SelectedDates = dates;
            SelectedDate = day;
        }
    }
}
