// Stand-in for the backend's IEmployeesSchedulesAppService (month grid, vacations) and IScheduleChangeAppService.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Api
    {
        const string ApprovedColor = "#93C949", MarkedColor = "#F5A623", HolidayColor = "#9E9E9E";

        /// <summary>The employee's schedule on a day: an approved schedule change for that date, else its own schedule on its work days; null on a rest day.</summary>
        static ScheduleRec ScheduleOn(Store s, EmployeeRec e, DateTime day)
        {
            var change = s.ScheduleChanges.Where(x => x.IdEmployee == e.IdEmployees && x.Date.Date == day.Date && x.Status == 1).OrderBy(x => x.UpdatedAt ?? x.CreatedAt).LastOrDefault();
            if (change != null) return s.Schedules.FirstOrDefault(x => x.IdSchedules == change.IdScheduleAfter);
            var sch = s.Schedules.FirstOrDefault(x => x.IdSchedules == e.IdSchedules);
            return sch != null && sch.WorkDays.Contains((int)day.DayOfWeek) ? sch : null;
        }

        static double Weight(VacationRec v) => v.HalfDay ? 0.5 : 1;
        static string N(double d) => d.ToString("0.##", CultureInfo.InvariantCulture);

        /// <summary>One row; per day n: gridColumnEmployeeDay{n} (empty = no event), scheduleName{n}, backColor{n}, textColor{n}, EventIndicatorType{n}, outlineColor{n}.</summary>
        static object GetEmployeeMonthlySchedule(Call c)
        {
            var e = c.S.Employee(c.Str("idEmployee"));
            int year = c.Int("year"), month = c.Int("month");
            if (e == null || year < 1 || month < 1 || month > 12) return Rows(new JObject[0]);
            var row = new JObject();
            for (int n = 1; n <= DateTime.DaysInMonth(year, month); n++)
            {
                var day = new DateTime(year, month, n);
                var sch = ScheduleOn(c.S, e, day);
                var vac = c.S.Vacations.FirstOrDefault(v => v.IdEmployee == e.IdEmployees && v.Date.Date == day);
                var abs = c.S.Absences.FirstOrDefault(a => a.IdEmployee == e.IdEmployees && a.StartDate.Date <= day && a.EndDate.Date >= day);
                var hol = c.S.Holidays.FirstOrDefault(h => h.Date.Date == day);
                var reason = abs == null ? null : c.S.Reasons.FirstOrDefault(r => r.IdReasons == abs.IdReasons);
                string grid, name, back, text = "#FFFFFF", kind = "Background", outline = "";
                if (vac != null) { grid = (vac.HalfDay ? "HalfDayVacation" : "Vacations") + (vac.Approved ? "" : " (pending)"); name = vac.HalfDay ? "½F" : "F"; back = vac.Approved ? ApprovedColor : MarkedColor; }
                else if (abs != null) { grid = reason?.Name ?? "Absence"; name = reason?.Code ?? "A"; back = reason?.BackColor ?? "#E53935"; text = reason?.TextColor ?? "#FFFFFF"; }
                else if (hol != null) { grid = hol.Name; name = "H"; back = HolidayColor; }
                else if (sch != null) { grid = $"{sch.Name} {sch.EntryHour}-{sch.ExitHour}"; name = sch.Abbreviation ?? sch.Name; back = sch.Color; text = sch.TextColor; kind = "BottomDot"; outline = sch.Color; }
                else { grid = ""; name = ""; back = "#00FFFFFF"; text = "#000000"; kind = "BottomDot"; }
                row["gridColumnEmployeeDay" + n] = grid; row["scheduleName" + n] = name; row["backColor" + n] = back;
                row["textColor" + n] = text; row["EventIndicatorType" + n] = kind; row["outlineColor" + n] = outline;
            }
            return Rows(new[] { row });
        }

        static object GetEmployeeVacationStatus(Call c)
        {
            var e = c.S.Employee(c.Str("idEmpVacSel"));
            int year = c.Int("year");
            if (e == null) return null;
            var days = c.S.Vacations.Where(v => v.IdEmployee == e.IdEmployees && v.Date.Year == year).ToList();
            double total = e.VacationDays + e.PreviousYearDays, marked = days.Sum(Weight), approved = days.Where(v => v.Approved).Sum(Weight);
            var vacationReasons = c.S.Reasons.Where(r => r.Vacation).Select(r => r.IdReasons).ToHashSet();
            double absences = c.S.Absences.Where(a => a.IdEmployee == e.IdEmployees && vacationReasons.Contains(a.IdReasons) && a.StartDate.Year == year).Sum(a => a.NumberDays);
            return new JObject
            {
                ["LabelTotalVacations"] = N(total), ["LabelOlder"] = N(e.PreviousYearDays), ["LabelTotalVacationsMarked"] = N(marked), ["LabelTotalVacationsApproved"] = N(approved),
                ["LabelVacationsAvailable"] = N(total - marked - absences), ["LabelAbsenceAsVacations"] = N(absences),
                ["LabelNumberDaysNextYear"] = N(c.S.Vacations.Where(v => v.IdEmployee == e.IdEmployees && v.Date.Year == year + 1).Sum(Weight)), ["LabelNumberAbsences"] = N(absences)
            };
        }

        /// <summary>One row: gridColumnEmployee1..12, the marked days of each month ("2, 3, 4"; a half day as "5(½)").</summary>
        static object GetEmployeeAllYearVacationList(Call c)
        {
            var e = c.S.Employee(c.Str("idEmpVacSel"));
            int year = c.Int("year");
            var row = new JObject();
            for (int m = 1; m <= 12; m++)
                row["gridColumnEmployee" + m] = e == null ? "" : string.Join(", ", c.S.Vacations.Where(v => v.IdEmployee == e.IdEmployees && v.Date.Year == year && v.Date.Month == m)
                    .OrderBy(v => v.Date).Select(v => v.Date.Day + (v.HalfDay ? "(½)" : "")));
            return Rows(new[] { row });
        }

        /// <summary>Marks the days (not already marked); refuses days without schedule (unless VacationsWithoutSchedule) and going over the days available. Answers a translation key.</summary>
        static object AddEmployeeVacations(Call c)
        {
            var e = c.S.Employee(c.Str("idEmployee"));
            if (e == null) return "YouMustHaveASelectedEmployee";
            var half = c.Bool("vacationsHalfDay");
            var days = c.Dates("vacationDays").Select(d => d.Date).Distinct().Where(d => !c.S.Vacations.Any(v => v.IdEmployee == e.IdEmployees && v.Date.Date == d)).ToList();
            if (days.Count == 0) return "NoDaysSelected";
            var withoutSchedule = (bool?)c.S.Client(c.Str("client")).Parameters["VacationsWithoutSchedule"] ?? false;
            if (!withoutSchedule && days.Any(d => ScheduleOn(c.S, e, d) == null)) return "DaysWithoutSchedule";
            foreach (var year in days.GroupBy(d => d.Year))
            {
                var used = c.S.Vacations.Where(v => v.IdEmployee == e.IdEmployees && v.Date.Year == year.Key).Sum(Weight);
                if (used + year.Count() * (half ? 0.5 : 1) > e.VacationDays + e.PreviousYearDays) return "NotEnoughVacationDays";
            }
            foreach (var d in days) c.S.Vacations.Add(new VacationRec { IdEmployee = e.IdEmployees, Date = d, HalfDay = half, MarkedBy = c.Str("idUser"), Approved = c.Bool("approved") });
            return "VacationsMarked";
        }

        static object UnselectEmployeeVacations(Call c)
        {
            var e = c.S.Employee(c.Str("idEmployee"));
            if (e == null) return "YouMustHaveASelectedEmployee";
            var days = c.Dates("vacationDays").Select(d => d.Date).ToHashSet();
            var blockApproved = (bool?)c.S.Client(c.Str("client")).Parameters["DontAllowCancelApprovedVacations"] ?? false;
            var removed = c.S.Vacations.RemoveAll(v => v.IdEmployee == e.IdEmployees && days.Contains(v.Date.Date) && !(blockApproved && v.Approved));
            return removed > 0 ? "VacationsUnmarked" : "NoDaysSelected";
        }

        static object ApproveEmployeeVacations(Call c)
        {
            var e = c.S.Employee(c.Str("idEmployee"));
            if (e == null) return "YouMustHaveASelectedEmployee";
            var days = c.Dates("vacationDays").Select(d => d.Date).ToHashSet();
            var hit = c.S.Vacations.Where(v => v.IdEmployee == e.IdEmployees && days.Contains(v.Date.Date)).ToList();
            foreach (var v in hit) { v.Approved = true; v.ApprovedBy = c.Str("idUser"); }
            return hit.Count > 0 ? "VacationsApproved" : "NoDaysSelected";
        }

        static JObject ScheduleDto(ScheduleRec s) => new JObject
        {
            ["IdSchedules"] = s.IdSchedules.ToString(), ["Name"] = s.Name, ["Abbreviation"] = s.Abbreviation ?? "", ["Color"] = s.Color, ["TextColor"] = s.TextColor,
            ["EntryHour"] = "2000-01-01T" + s.EntryHour + ":00", ["ExitHour"] = "2000-01-01T" + s.ExitHour + ":00"
        };

        static object GetAllSchedule(Call c) => c.S.Schedules.Select(ScheduleDto).ToList();

        /// <summary>EmployeeCalendar: the schedule the employee has on that date (after approved changes); IdSchedules empty on a rest day.</summary>
        static object GetScheduleByEmployeeAndDate(Call c)
        {
            var e = c.S.Employee(c.Guid("idEmployee"));
            var date = c.Date("date").Date;
            var sch = e == null ? null : ScheduleOn(c.S, e, date);
            return new JObject { ["IdEmployee"] = c.Str("idEmployee"), ["Date"] = Store.Fmt(date), ["IdSchedules"] = sch?.IdSchedules.ToString() ?? Guid.Empty.ToString(), ["ScheduleName"] = sch?.Name ?? "" };
        }

        class ScheduleChangeIn { public Guid IdSchedulesChange, IdEmployee, IdScheduleBefore, IdScheduleAfter; public DateTime Date; public string Comments; public int Status; }

        /// <summary>Add and Update both store (an upsert by IdSchedulesChange); refused for an unknown employee or schedule.</summary>
        static object SaveScheduleChange(Call c)
        {
            var d = c.Obj<ScheduleChangeIn>("dto");
            if (d == null || c.S.Employee(d.IdEmployee) == null || !c.S.Schedules.Any(s => s.IdSchedules == d.IdScheduleAfter)) return false;
            var rec = c.S.ScheduleChanges.FirstOrDefault(x => x.IdSchedulesChange == d.IdSchedulesChange);
            if (rec == null) c.S.ScheduleChanges.Add(rec = new ScheduleChangeRec { IdSchedulesChange = d.IdSchedulesChange == Guid.Empty ? Guid.NewGuid() : d.IdSchedulesChange });
            else rec.UpdatedAt = DateTime.Now;
            rec.IdEmployee = d.IdEmployee; rec.Date = Store.Local(d.Date).Date; rec.IdScheduleBefore = d.IdScheduleBefore; rec.IdScheduleAfter = d.IdScheduleAfter;
            rec.Comments = d.Comments ?? ""; rec.Status = d.Status;
            return true;
        }

        /// <summary>The schedule-change requests of an employee (or of all the user's employees), as ScheduleChangeDto.</summary>
        static object GetScheduleChanges(Call c)
        {
            var emp = c.Guid("idEmployee");
            var visible = c.S.Visible(c.Str("idUser")).Select(e => e.IdEmployees).ToHashSet();
            return c.S.ScheduleChanges.Where(x => emp != Guid.Empty ? x.IdEmployee == emp : visible.Contains(x.IdEmployee)).OrderByDescending(x => x.Date).Select(x => new JObject
            {
                ["IdSchedulesChange"] = x.IdSchedulesChange.ToString(), ["Date"] = Store.Fmt(x.Date), ["Day"] = x.Date.Day, ["Month"] = x.Date.Month, ["Year"] = x.Date.Year,
                ["IdEmployee"] = x.IdEmployee.ToString(), ["IdScheduleBefore"] = x.IdScheduleBefore.ToString(), ["IdScheduleAfter"] = x.IdScheduleAfter.ToString(),
                ["Comments"] = x.Comments, ["Status"] = x.Status, ["CreatedAt"] = Store.Fmt(x.CreatedAt), ["IsNew"] = false
            }).ToList();
        }
    }
}
