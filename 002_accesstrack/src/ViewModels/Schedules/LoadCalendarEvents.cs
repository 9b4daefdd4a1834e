/*
 * Turns an employee's monthly schedule, fetched as a DataTable from the employees schedules
 * service, into the calendar plugin's EventCollection. FetchEmployeeVacationsAsync fetches the
 * table and passes it to CarregarEventos, which reads only the first row and its day-numbered
 * columns, pairing them with the dates from GetDates. The other public methods forward schedule,
 * vacation-status and vacation-list requests, each with the logged-in user's Client value, and
 * some wrap the call in a loading dialog. The service and token manager are resolved once into
 * static fields and shared by every call. Most methods write exceptions to the console and return
 * an empty or null result.
 */
using Acr.UserDialogs;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Localization;
using access.track.Dalbevia;
using access.track.Dalbevia.Dtos;
using access.track.Models.Calendar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Plugin.Calendar.Enums;
using Xamarin.Plugin.Calendar.Models;

namespace access.track.ViewModels.Schedules
{
    public class LoadCalendarEvents
    {    
        /// <summary>
        /// Static initializers run when the class is first used, so the dependency resolver must
        /// already hold both registrations by then.
        /// </summary>
        static IEmployeesSchedulesAppService _employeesSchedulesAppService = DependencyResolver.Resolve<IEmployeesSchedulesAppService>();
        static IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
        /// <summary>
        /// Only year and month choose which days get events; day just completes the date passed on.
        /// The day must be valid for that month: day 31 with month 4 makes the DateTime constructor
        /// throw, which is caught, so an empty collection is returned. A null result from
        /// CarregarEventos is passed through unchanged.
        /// </summary>
        public static async Task<EventCollection> FetchEmployeeVacationsAsync(string selectedEmployee, int year, int month, int day)
        {
            try
            {
                // If the login result or its user is null, the resulting exception is caught below
                // and an empty collection is returned.
                DataTable employeeWeekly = await _employeesSchedulesAppService.GetEmployeeMonthlySchedule(selectedEmployee, year, month, _accessTokenManager.ResultLogin.UserDto.Client); 

                if (employeeWeekly != null)
                {
                  return  CarregarEventos(employeeWeekly, new DateTime(year, month,day));
                }
                return new EventCollection();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                return new EventCollection();
            }
        }

        /// <summary>
        /// Performs the same fetch but returns the raw table. The loading dialog is hidden on both
        /// the success and failure paths, so a failed call does not leave it on screen.
        /// </summary>
        public static async Task<DataTable> GetEmployeeMonthlySchedule(string selectedEmployee, int year, int month, int day)
        {
            try
            {
                UserDialogs.Instance.ShowLoading(LocalTranslationHelper.Localize("Loading"), MaskType.Black);

                DataTable employeeWeekly = await _employeesSchedulesAppService.GetEmployeeMonthlySchedule(selectedEmployee, year, month, _accessTokenManager.ResultLogin.UserDto.Client);

                
                UserDialogs.Instance.HideLoading();
                return employeeWeekly;
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                UserDialogs.Instance.HideLoading();

                return null;
            }
        }

        /// <summary>
        /// Resolves the service again into a local variable. There is no try/catch here, so service
        /// errors reach the caller.
        /// </summary>
        public static async Task<VacationEmployeeStatusDto> FetchEmployeeVacationYearStatusAsync(string selectedEmployee, int year)
        {
            IEmployeesSchedulesAppService _employeesSchedulesAppService = DependencyResolver.Resolve<IEmployeesSchedulesAppService>();
            return await _employeesSchedulesAppService.GetEmployeeVacationStatus(selectedEmployee, year, _accessTokenManager.ResultLogin.UserDto.Client);      
        }     

        /// <summary>
        /// Day d (1 to DaysInMonth) is read from the columns gridColumnEmployeeDay d, scheduleName
        /// d, backColor d, textColor d, EventIndicatorType d and outlineColor d of row 0. Loop
        /// index i maps to day i+1 and to daysOfCurrentMonth[i]: in a 30-day month, i runs 0..29
        /// and reads columns 1..30. An empty table, a missing column or an unparsable color throws,
        /// and the catch returns null.
        /// </summary>
        private static EventCollection CarregarEventos(DataTable employeeWeekly, DateTime selectDate)
        {
            try
            {
                List<DateTime> daysOfCurrentMonth = GetDates(selectDate.Year, selectDate.Month);

                EventCollection eventCollection = new EventCollection();

                for (int i = 0; i < DateTime.DaysInMonth(selectDate.Year, selectDate.Month); i++)
                {
                    // Days whose day text is empty get no entry. For the others, the schedule name
                    // becomes the event's Name and the day text its Description.
                    if (employeeWeekly.Rows[0]["gridColumnEmployeeDay" + (i + 1).ToString()].ToString() != "")
                        eventCollection.Add(daysOfCurrentMonth[i], new DayEventCollection<AdvancedEventModel>(GenerateEvents(1, employeeWeekly.Rows[0]["scheduleName" + (i + 1).ToString()].ToString(), employeeWeekly.Rows[0]["gridColumnEmployeeDay" + (i + 1).ToString()].ToString(), daysOfCurrentMonth[i]))
                        {
                            // The selected color is the back color at 80% alpha, except that the
                            // "#00FFFFFF" value gives Color.Transparent. An empty outline also
                            // gives Transparent. The indicator type is parsed from its enum name,
                            // ignoring case, so an unknown name throws and the whole result
                            // becomes null.
                            EventIndicatorColor = Color.FromHex(employeeWeekly.Rows[0]["backColor" + (i + 1).ToString()].ToString()),
                            EventIndicatorSelectedColor = employeeWeekly.Rows[0]["backColor" + (i + 1).ToString()].ToString() == "#00FFFFFF" ? Color.Transparent : Color.FromHex(employeeWeekly.Rows[0]["backColor" + (i + 1).ToString()].ToString()).MultiplyAlpha(0.8),
                            EventIndicatorTextColor = Color.FromHex(employeeWeekly.Rows[0]["textColor" + (i + 1).ToString()].ToString()),
                            EventIndicatorSelectedTextColor = Color.White,
                            EventIndicatorType = (EventIndicatorType)Enum.Parse(typeof(EventIndicatorType), employeeWeekly.Rows[0]["EventIndicatorType" + (i + 1).ToString()].ToString(), true),
                            EventIndicatorSelectedOutlineColor= string.IsNullOrEmpty(employeeWeekly.Rows[0]["outlineColor" + (i + 1).ToString()].ToString()) ? Color.Transparent :Color.FromHex(employeeWeekly.Rows[0]["outlineColor" + (i + 1).ToString()].ToString())
                        });

                }
                // This is reached only when every day converted; on the exception path the dialog
                // is not hidden here.
                UserDialogs.Instance.HideLoading();

                return eventCollection;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }

        }
     

        /// <summary>
        /// Creates count events that all share the same name, description and start. Its caller
        /// passes 1, so each day holds a single event.
        /// </summary>
        private static IEnumerable<AdvancedEventModel> GenerateEvents(int count, string name, string description, DateTime startDate)
        {
            return Enumerable.Range(1, count).Select(x => new AdvancedEventModel
            {
                Name = name,
                Description = description,
                Starting = startDate,
            });
        }

        /// <summary>
        /// Steps one day at a time until the month changes, so the list length equals the month's
        /// day count: a 28-day month gives 28 entries. CarregarEventos indexes into this list by
        /// day.
        /// </summary>
        public static List<DateTime> GetDates(int year, int month)
        {
            var dates = new List<DateTime>();


            // Loop from the first day of the month until we hit the next month, moving forward a day at a time
            for (var date = new DateTime(year, month, 1); date.Month == month; date = date.AddDays(1))
                dates.Add(date);

            return dates;

         
        }
        /// <summary>
        /// Both the null-result and success paths hide the dialog before returning. Null is
        /// returned when the service returns null or throws.
        /// </summary>
        public static async Task<DataTable> GetEmployeeAllYearVacationList(string selectedEmployee, int year)
        {
            try
            {
                UserDialogs.Instance.ShowLoading(LocalTranslationHelper.Localize("Loading"), MaskType.Black);
                DataTable employeeVacationList = await _employeesSchedulesAppService.GetEmployeeAllYearVacationList(selectedEmployee, year, _accessTokenManager.ResultLogin.UserDto.Client);
                if (employeeVacationList != null)
                {
                    UserDialogs.Instance.HideLoading();
                    return employeeVacationList;
                }
                UserDialogs.Instance.HideLoading();
                return null;
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                UserDialogs.Instance.HideLoading();
                return null;
            }
        }

        /// <summary>
        /// Numbers weeks from the month's first Monday. If the month starts on a Wednesday, (1 + 7
        /// - 3) % 7 = 5 days are added, so the first Monday is day 6, and day 10 gives (10 - 6) / 7
        /// + 1 = 1. Days before that Monday fall back to the previous month's first Monday.
        /// </summary>
        private static int GetWeekNumberOfMonth(DateTime date)
        {
            date = date.Date;
            DateTime firstMonthDay = new DateTime(date.Year, date.Month, 1);
            DateTime firstMonthMonday = firstMonthDay.AddDays((DayOfWeek.Monday + 7 - firstMonthDay.DayOfWeek) % 7);
            if (firstMonthMonday > date)
            {
                firstMonthDay = firstMonthDay.AddMonths(-1);
                firstMonthMonday = firstMonthDay.AddDays((DayOfWeek.Monday + 7 - firstMonthDay.DayOfWeek) % 7);
            }
            return (date - firstMonthMonday).Days / 7 + 1;
        }

        /// <summary>
        /// Counts how many days of the month fall on startOfWeek. Example: a 30-day month starting
        /// Wednesday with Monday requested gives diff = (1 - 3 + 7) % 7 = 5, so the first Monday is
        /// day 6. Days 6, 13, 20 and 27 are counted, and day 34 leaves the month, so the result is
        /// 4.
        /// </summary>
        public static int GetWeeks(DateTime month, DayOfWeek startOfWeek)
        {
            DateTime start = new DateTime(month.Year, month.Month, 1);
            int diff = ((int)startOfWeek - (int)start.DayOfWeek + 7) % 7;
            DateTime firstDayOfTheWeek = start.AddDays(diff);
            int totalWeeks = 0;
            DateTime current = firstDayOfTheWeek;
            var result = new List<DateTime>();

            while (current.Month == month.Month)
            {
                result.Add(current);
                current = current.AddDays(7);
                totalWeeks++;
            }
            return totalWeeks;
        }
    }
}
