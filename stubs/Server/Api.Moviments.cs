// Stand-in for the backend's IMovimentsAppService (movements, statistics, warnings) and the task tree of IEmployeesAppService.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Api
    {
        /// <summary>The mobile app's device id (rows with it are shown with "(M)").</summary>
        static readonly Guid MobileDevice = Guid.Parse("1b427d1e-48e0-43b4-b960-30020af78eaa");

        static MovementTypeRec Type(Store s, Guid id) => s.MovementTypes.FirstOrDefault(t => t.Id == id);
        static MovementTypeRec Kind(Store s, string kind) => s.MovementTypes.First(t => t.Kind == kind);
        static bool IsEntry(Store s, MovementRec m) => Type(s, m.MovimentType)?.Entry ?? false;

        class MobileRequest
        {
            public DateTime Date; public Guid IdUser, MovType; public List<Guid> IdEmployee = new();
            public string Justification, WorkCode, Latitude, Longitude, DescriptionA, DescriptionB, DescriptionC, DescriptionD, DescriptionE, Client;
            public bool ManualyClassified, Offline, DriveMovement;
        }

        /// <summary>One movement per employee; the answer maps each employee to the new movement id, or to the key of the refusal.</summary>
        static object AddMovimentFromMobile(Call c)
        {
            var r = c.Obj<MobileRequest>("request");
            var result = new JObject();
            if (r == null) return result;
            var date = Store.Local(r.Date == default ? DateTime.Now : r.Date);
            foreach (var id in r.IdEmployee.Distinct())
            {
                var e = c.S.Employee(id);
                string answer;
                if (e == null || !e.Enable) answer = "EmployeeNotFound";
                else if (Type(c.S, r.MovType) == null) answer = "InvalidMovementType";
                else if (c.S.Movements.Any(m => m.IdEmployee == id && m.MovimentType == r.MovType && !m.Ignored && Math.Abs((m.Date - date).TotalSeconds) < 1)) answer = "MovementAlreadyRegistered";
                else
                {
                    var m = new MovementRec
                    {
                        IdMoviments = Guid.NewGuid(), IdEmployee = id, Date = date, MovimentType = r.MovType, Device = MobileDevice, IdUser = r.IdUser,
                        Justification = r.Justification ?? "", WorkCode = string.IsNullOrEmpty(r.WorkCode) ? "0" : r.WorkCode, Latitude = r.Latitude ?? "", Longitude = r.Longitude ?? "",
                        DescriptionA = r.DescriptionA ?? "", DescriptionB = r.DescriptionB ?? "", DescriptionC = r.DescriptionC ?? "", DescriptionD = r.DescriptionD ?? "", DescriptionE = r.DescriptionE ?? "",
                        ManualyClassified = r.ManualyClassified, Offline = r.Offline, DriveMovement = r.DriveMovement
                    };
                    c.S.Movements.Add(m);
                    answer = m.IdMoviments.ToString();
                }
                result[id.ToString()] = answer;
            }
            return result;
        }

        /// <summary>Entry when the employee's last movement of that day is an exit or there is none, else exit; answers the type id.</summary>
        static object AddAutomaticMoviment(Call c)
        {
            var e = c.S.Employee(c.Str("idEmployee"));
            if (e == null || !e.Enable) return "EmployeeNotFound";
            var date = c.Has("date") ? c.Date("date") : DateTime.Now;
            var last = c.S.Movements.Where(m => m.IdEmployee == e.IdEmployees && !m.Ignored && m.Date.Date == date.Date && m.Date <= date).OrderBy(m => m.Date).LastOrDefault();
            var type = last == null || !IsEntry(c.S, last) ? Kind(c.S, "EntryWork") : Kind(c.S, "ExitWork");
            c.S.Movements.Add(new MovementRec
            {
                IdMoviments = Guid.NewGuid(), IdEmployee = e.IdEmployees, Date = date, MovimentType = type.Id, Device = MobileDevice, IdUser = c.Guid("idUsers"),
                Justification = "AUTO", Latitude = c.Str("latitude"), Longitude = c.Str("longitude")
            });
            return type.Id.ToString();
        }

        /// <summary>status: 0 every movement not ignored, 1 approved only, 2 not yet approved. numberOfMovs 0 = no limit. Newest first.</summary>
        static object GetLastMoviments(Call c)
        {
            DateTime start = c.Date("startDate"), end = c.Date("endDate");
            if (end == DateTime.MinValue) end = DateTime.MaxValue;
            else if (end.TimeOfDay == TimeSpan.Zero) end = end.AddDays(1).AddTicks(-1);
            var user = c.S.User(c.Str("idUser"));
            var visible = (user != null && user.OnlyIsData ? c.S.Employees.Where(e => e.IdEmployees == user.IdEmployees) : c.S.Visible(c.Str("idUser"))).ToDictionary(e => e.IdEmployees);
            int status = c.Int("status");
            var q = c.S.Movements.Where(m => !m.Ignored && visible.ContainsKey(m.IdEmployee) && m.Date >= start && m.Date <= end
                && (status != 1 || m.ApprovedBySuperior) && (status != 2 || !m.ApprovedBySuperior)).OrderByDescending(m => m.Date).AsEnumerable();
            if (c.Int("numberOfMovs") > 0) q = q.Take(c.Int("numberOfMovs"));
            var table = Rows(q.Select(m =>
            {
                var e = visible[m.IdEmployee];
                var dev = c.S.Devices.FirstOrDefault(d => d.Id == m.Device);
                var by = c.S.Users.FirstOrDefault(u => u.IdUsers == m.IdUser);
                return Row("idEmployees", e.IdEmployees, "number", e.Number.ToString(), "name", e.Name, "depName", c.S.DepartmentName(e), "profile", e.ProfileName,
                    "photo", string.IsNullOrEmpty(e.Photo) ? "defaultMen.gif" : e.Photo, "idMoviments", m.IdMoviments, "idEmployee", m.IdEmployee,
                    "day", m.Date.Day, "month", m.Date.Month, "year", m.Date.Year, "date", m.Date, "movimentType", m.MovimentType, "mtName", Type(c.S, m.MovimentType)?.Name,
                    "device", m.Device, "deviceName", dev?.Name, "photo1", "", "manualyClassified", m.ManualyClassified, "latitude", Num(m.Latitude), "longitude", Num(m.Longitude),
                    "doorID", 0, "workCode", m.WorkCode, "justification", m.Justification, "addByUser", by?.Username, "approvedBySuperior", m.ApprovedBySuperior);
            }));
            return new JObject { ["Table"] = table };
        }

        static List<MovementRec> Selected(Call c) { var ids = c.List("idMoviments"); return c.S.Movements.Where(m => ids.Contains(m.IdMoviments.ToString(), StringComparer.OrdinalIgnoreCase)).ToList(); }

        static object UpdateMovimentApprovedAdmin(Call c)
        {
            var hit = Selected(c);
            foreach (var m in hit) { m.ApprovedBySuperior = c.Has("approvedBySuperior") ? c.Bool("approvedBySuperior") : true; m.IdEmployeeApproveReject = c.Str("idEmployeeApproveReject"); }
            return hit.Count;
        }

        static object SetMovimentIgnored(Call c)
        {
            var hit = Selected(c);
            foreach (var m in hit) { m.Ignored = true; m.IdEmployeeApproveReject = c.Str("idEmployeeApproveReject"); }
            return hit.Count;
        }

        /// <summary>Adds (no or unknown idMoviment) or edits a movement by hand; answers its id, or a refusal key.</summary>
        static object AddOrEditMovimentManual(Call c)
        {
            var e = c.S.Employee(c.Str("idEmp"));
            if (e == null) return "EmployeeNotFound";
            if (Type(c.S, c.Guid("movType")) == null) return "InvalidMovementType";
            var m = c.S.Movements.FirstOrDefault(x => x.IdMoviments == c.Guid("idMoviment"));
            if (m == null) { m = new MovementRec { IdMoviments = Guid.NewGuid() }; c.S.Movements.Add(m); }
            var device = c.Guid("device");
            m.IdEmployee = e.IdEmployees; m.Date = c.Date("date"); m.MovimentType = c.Guid("movType");
            m.Device = c.S.Devices.Any(d => d.Id == device) ? device : c.S.Devices.First(d => d.Name == "Administrador").Id;
            m.IdUser = c.Guid("idUser"); m.Justification = c.Str("just"); m.WorkCode = c.Str("workCode") == "" ? "0" : c.Str("workCode");
            m.Latitude = c.Str("latitude"); m.Longitude = c.Str("longitude"); m.ManualyClassified = c.Bool("manual"); m.DriveMovement = c.Bool("driverStatus");
            m.IdEmployeeApproveReject = c.Str("idEmployeeApproveReject"); m.Ignored = false;
            return m.IdMoviments.ToString();
        }

        /// <summary>Today's counts (the day of <c>date</c>, local time) from the stored movements, absences, vacations and schedules.</summary>
        static object GetAccessStatistics(Call c)
        {
            var day = c.Date("date").Date;
            int inside = 0, late = 0, lateOut = 0, onBreak = 0, fault = 0, vacation = 0, absences = 0, extra = 0, others = 0;
            foreach (var e in c.S.EmployeesOf(c.Str("client")))
            {
                var moves = c.S.Movements.Where(m => m.IdEmployee == e.IdEmployees && !m.Ignored && m.Date.Date == day).OrderBy(m => m.Date).ToList();
                var sch = ScheduleOn(c.S, e, day);
                if (c.S.Vacations.Any(v => v.IdEmployee == e.IdEmployees && v.Date.Date == day)) vacation++;
                else if (c.S.Absences.Any(a => a.IdEmployee == e.IdEmployees && a.StartDate.Date <= day && a.EndDate.Date >= day)) absences++;
                else if (moves.Count == 0) { if (sch != null) fault++; else others++; }
                if (moves.Count == 0) continue;
                var last = moves[^1];
                var lastKind = Type(c.S, last.MovimentType)?.Kind;
                if (IsEntry(c.S, last)) inside++;
                if (lastKind == "ExitForBreak") onBreak++;
                if (sch == null) continue;
                var firstIn = moves.FirstOrDefault(m => IsEntry(c.S, m));
                if (firstIn != null && firstIn.Date.TimeOfDay > TimeSpan.Parse(sch.EntryHour)) late++;
                if (lastKind == "ExitWork" && last.Date.TimeOfDay < TimeSpan.Parse(sch.ExitHour)) lateOut++;
                if (lastKind == "ExitWork" && last.Date.TimeOfDay > TimeSpan.Parse(sch.ExitHour)) extra++;
            }
            return Rows(new[] { Row("employeesIn", inside, "employeesLate", late, "employeesLateOut", lateOut, "employeesOnBreak", onBreak, "employeesFault", fault,
                "employeesVacation", vacation, "employeesAbsences", absences, "employeesExtraHours", extra, "employeesOthers", others) });
        }

        static object GetWarningsByEmployee(Call c)
        {
            var emp = c.Guid("loggedIdEmployees");
            return Rows(c.S.Warnings.Where(w => (w.Employees.Count == 0 || w.Employees.Contains(emp)) && w.PublishDate <= DateTime.Now).OrderByDescending(w => w.PublishDate)
                .Select(w => Row("idWarnings", w.IdWarnings, "publishDate", w.PublishDate, "title", w.Title, "description", w.Description)));
        }

        static object GetWarningsDocumentsByWarning(Call c) =>
            Rows(c.S.WarningDocuments.Where(d => d.Owner == c.Guid("warningId")).Select(d => Row("documentName", d.FileName, "idWarningsDocuments", d.Id)));

        /// <summary>The task tree: roots in TasksFather, the rest in TasksChild, indented by depth; the employee's current task (its last movement's code) preselected.</summary>
        static object GetTaskTree(Call c)
        {
            var current = c.S.Movements.Where(m => m.IdEmployee == c.Guid("idEmployee") && !m.Ignored).OrderBy(m => m.Date).LastOrDefault()?.WorkCode;
            int Depth(TaskRec t) { int d = 0; for (var p = t.IdParent; p != null && d < 4; p = c.S.Tasks.FirstOrDefault(x => x.IdTask == p)?.IdParent) d++; return d; }
            JObject Node(TaskRec t) => new JObject
            {
                ["idTask"] = t.IdTask.ToString(), ["idParent"] = t.IdParent?.ToString() ?? "", ["code"] = t.Code, ["codeName"] = t.CodeName,
                ["selectedTask"] = t.Code == current, ["NormalTaskView"] = true, ["OnlyNameTaskView"] = false, ["numberSpaces"] = Depth(t) * 3,
                ["lastUpdateDate"] = Store.Fmt(t.LastUpdateDate == default ? DateTime.Today : t.LastUpdateDate)
            };
            return new JObject
            {
                ["TasksFather"] = new JArray(c.S.Tasks.Where(t => t.IdParent == null).Select(Node)),
                ["TasksChild"] = new JArray(c.S.Tasks.Where(t => t.IdParent != null).Select(Node))
            };
        }
    }
}
