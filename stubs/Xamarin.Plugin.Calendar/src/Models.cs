// Stand-in for Xamarin.Plugin.Calendar: the events of the calendar's days, keyed by the day
// (a key's time of day is dropped), and the layout and indicator kinds.
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Plugin.Calendar.Enums;

namespace Xamarin.Plugin.Calendar.Enums
{
    public enum WeekLayout
    {
        Week,
        TwoWeek,
        Month,
        Horizontal
    }

    public enum EventIndicatorType
    {
        BottomDot,
        TopDot,
        Background,
        BackgroundFull
    }
}

namespace Xamarin.Plugin.Calendar.Models
{
    public class EventCollection : Dictionary<DateTime, ICollection>
    {
        public new ICollection this[DateTime key]
        {
            get => base[key.Date];
            set => base[key.Date] = value;
        }

        public new void Add(DateTime key, ICollection value) => base.Add(key.Date, value);

        public new bool ContainsKey(DateTime key) => base.ContainsKey(key.Date);

        public new bool TryGetValue(DateTime key, out ICollection value) => base.TryGetValue(key.Date, out value);

        public new bool Remove(DateTime key) => base.Remove(key.Date);
    }

    /// <summary>How a day with events is drawn.</summary>
    public interface IPersonalizableDayEvent
    {
        Color? EventIndicatorColor { get; }
        Color? EventIndicatorSelectedColor { get; }
        Color? EventIndicatorTextColor { get; }
        Color? EventIndicatorSelectedTextColor { get; }
        Color? EventIndicatorSelectedOutlineColor { get; }
    }

    public class DayEventCollection<T> : List<T>, IPersonalizableDayEvent
    {
        public DayEventCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public Color? EventIndicatorColor { get; set; }
        public Color? EventIndicatorSelectedColor { get; set; }
        public Color? EventIndicatorTextColor { get; set; }
        public Color? EventIndicatorSelectedTextColor { get; set; }
        public Color? EventIndicatorSelectedOutlineColor { get; set; }
        public EventIndicatorType EventIndicatorType { get; set; }
    }
}
