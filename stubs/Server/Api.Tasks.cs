// Stand-in for the backend's ITaskManagementAppService: sectors, tasks and machines, the kiosk sign-in, task movements.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Api
    {
        static JObject SectorRow(SectorRec s) => Row("idSector", s.IdSector, "number", s.Number, "name", s.Name, "description", s.Name);

        /// <summary>idSectors "" and number -1 mean every sector.</summary>
        static object GetSectores(Call c) => Items(c.S.Sectors.Where(s => (c.Str("idSectors") == "" || s.IdSector == c.Str("idSectors")) && (c.Int("number", -1) < 0 || s.Number == c.Int("number"))).OrderBy(s => s.Number).Select(SectorRow));

        static object GetUsersSectors(Call c)
        {
            var u = c.S.User(c.Str("idUser"));
            bool all = c.Bool("allSectorsAvailable") || u == null || u.AllSectorsAvailable || u.Sectors.Count == 0;
            return Items(c.S.Sectors.Where(s => all || u.Sectors.Contains(s.IdSector)).OrderBy(s => s.Number).Select(SectorRow));
        }

        /// <summary>The employee with that number and password (an empty table when either is wrong).</summary>
        static object GetEmployeeByNumberAndPassword(Call c) => Rows(c.S.EmployeesOf(c.Str("client")).Where(e => e.Number.ToString() == c.Str("number").Trim() && !string.IsNullOrEmpty(e.Password) && e.Password == c.Str("password"))
            .Select(e => Row("idEmployees", e.IdEmployees, "number", e.Number, "name", e.Name, "department", c.S.DepartmentName(e), "photo", e.Photo)));

        /// <summary>One row per task of the sector and machine of the sector (a task with no machine when the sector has none); filterTask matches code or name.</summary>
        static object GetTasksMachinesBySectores(Call c)
        {
            var sector = c.Str("idSectors");
            var filter = c.Str("filterTask");
            var machines = c.S.Machines.Where(m => m.IdSector == sector).ToList();
            var name = c.S.Sectors.FirstOrDefault(s => s.IdSector == sector)?.Name;
            return Rows(c.S.Tasks.Where(t => t.Sectors.Contains(sector) && (filter == "" || t.Code.Contains(filter, StringComparison.OrdinalIgnoreCase) || t.CodeName.Contains(filter, StringComparison.OrdinalIgnoreCase)))
                .SelectMany(t => (machines.Count == 0 ? new MachineRec[] { null } : machines.ToArray()).Select(m => Row("idTaskManagement", t.IdTask, "code", t.Code, "name", t.CodeName,
                    "idMachines", m?.IdMachines.ToString(), "machineName", m?.Name, "idSectors", sector, "sectorName", name))));
        }

        /// <summary>New (no or unknown id): the task starts now, in progress. Existing: its end, done flag, break and finisher are updated. Answers the movement id or a refusal key.</summary>
        static object NewOrUpdateTaskMoviment(Call c)
        {
            var m = c.S.TaskMovements.FirstOrDefault(x => x.Id == c.Guid("idTaskManagementEmployeesOrMachinesMovements"));
            if (m == null)
            {
                if (!c.S.Tasks.Any(t => t.IdTask == c.Guid("idTaskManagement"))) return "TaskNotFound";
                if (c.S.Employee(c.Str("idEmployee")) == null) return "EmployeeNotFound";
                m = new TaskMovementRec
                {
                    Id = Guid.NewGuid(), IdTaskManagement = c.Guid("idTaskManagement"), IdEmployee = c.Guid("idEmployee"), IdMachines = c.Guid("idMachines"), IdSectors = c.Str("idSectors"),
                    IdEmployeesThatStarted = c.Str("idEmployeesThatStarted") == "" ? c.Str("idEmployee") : c.Str("idEmployeesThatStarted"),
                    StartDate = c.Date("startDate") == DateTime.MinValue ? DateTime.Now : c.Date("startDate"), EndDate = DateTime.MinValue
                };
                c.S.TaskMovements.Add(m);
            }
            if (c.Date("endDate") != DateTime.MinValue) m.EndDate = c.Date("endDate");
            if (c.Str("idEmployeesThatFinished") != "") m.IdEmployeesThatFinished = c.Str("idEmployeesThatFinished");
            m.Done = c.Str("done") is "1" or "true" or "True" ? "1" : "0";
            if (m.Done == "1" && m.EndDate == DateTime.MinValue) m.EndDate = DateTime.Now;
            m.OnBreak = m.Done != "1" && c.Bool("onBreak");
            return m.Id.ToString();
        }

        static object UpdateTaskOnBreak(Call c)
        {
            var m = c.S.TaskMovements.FirstOrDefault(x => x.Id == c.Guid("idTaskManagementEmployeesOrMachinesMovements"));
            if (m == null || m.Done == "1") return 0;
            m.OnBreak = c.Bool("onBreak");
            return 1;
        }

        /// <summary>The employee's task movements started in the period (and sector, if given); inProgress keeps only those not done.</summary>
        static object TaskMovementRows(Call c, bool inProgress)
        {
            DateTime start = c.Date("startDate"), end = c.Date("endDate") == DateTime.MinValue ? DateTime.MaxValue : c.Date("endDate");
            if (end != DateTime.MaxValue && end.TimeOfDay == TimeSpan.Zero) end = end.AddDays(1);
            return Rows(c.S.TaskMovements.Where(m => m.IdEmployee == c.Guid("idEmployee") && (c.Str("idSectors") == "" || m.IdSectors == c.Str("idSectors"))
                    && m.StartDate >= start && m.StartDate <= end && (!inProgress || m.Done != "1")).OrderBy(m => m.StartDate).Select(m =>
            {
                var t = c.S.Tasks.FirstOrDefault(x => x.IdTask == m.IdTaskManagement);
                return Row("idTaskManagementEmployeesOrMachinesMovements", m.Id, "idTaskManagement", m.IdTaskManagement, "code", t?.Code, "name", t?.CodeName,
                    "idEmployee", m.IdEmployee, "idMachines", m.IdMachines == Guid.Empty ? "" : m.IdMachines.ToString(), "machineName", c.S.Machines.FirstOrDefault(x => x.IdMachines == m.IdMachines)?.Name,
                    "idSectors", m.IdSectors, "startDate", m.StartDate, "endDate", m.EndDate == DateTime.MinValue ? "" : Store.Fmt(m.EndDate), "onBreak", m.OnBreak, "done", m.Done);
            }));
        }
    }
}
