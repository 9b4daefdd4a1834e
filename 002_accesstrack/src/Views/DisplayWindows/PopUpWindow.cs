using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using access.track.ApiClient.Models;
using access.track.Dalbevia;
using access.track.Models.Employees;
using access.track.Models.Moviments;
using access.track.Models.Warnings;
using MvvmHelpers;
using track.Models;
using Xamarin.Forms;

namespace access.track.Views.DisplayWindows
{
    /// <summary>
    /// The filter, map, chart and warning boxes the list pages open. Until their popups exist each
    /// box answers as if it were closed without changes.
    /// </summary>
    public static class PopUpWindow
    {
        /// <summary>
        /// No period chosen: the caller keeps its dates.
        /// </summary>
        public static Task<IEnumerable<DateTime>> DateFilterBox()
        {
            return Task.FromResult<IEnumerable<DateTime>>(null);
        }

        /// <summary>
        /// Returns the filter it was given, unchanged.
        /// </summary>
        public static Task<FilteredResults> DateAndStatusFilterBox(INavigation navigation, bool showEmployees, DateTime startDate, DateTime endDate, int status,
            ObservableRangeCollection<EmployeeResult> employees, ObservableRangeCollection<TaskManagementModel> tasks)
        {
            return Task.FromResult(new FilteredResults
            {
                StartDate = startDate,
                EndDate = endDate,
                Status = status,
                ListEmployeesSelected = employees,
                ListTasksSelected = tasks
            });
        }

        public static Task<bool> MapBox(INavigation navigation, string latitude, string longitude, string name)
        {
            return Task.FromResult(false);
        }

        public static Task ChartBox(INavigation navigation, StatisticsModel statistics, string title)
        {
            return Task.CompletedTask;
        }

        public static Task OcupationBox(INavigation navigation, StatisticsModel statistics, string title)
        {
            return Task.CompletedTask;
        }

        public static Task WarningsBox(INavigation navigation, ObservableRangeCollection<WarningsNewModel> warnings, IMovimentsAppService movimentsAppService, string client)
        {
            return Task.CompletedTask;
        }
    }
}
