// Stand-in for the backend's material-request calls (IEmployeesAppService) and IExpensesAppService.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Api
    {
        static JArray MaterialRows(Call c, IEnumerable<MaterialRequestRec> list) => Rows(list.OrderByDescending(m => m.CreatedAt).Select(m =>
        {
            var e = c.S.Employee(m.IdEmployees);
            return Row("idMaterialRequest", m.IdMaterialRequest, "name", e?.Name, "department", e == null ? "" : c.S.DepartmentName(e), "number", e?.Number.ToString(),
                "idEmployees", m.IdEmployees, "idMaterialRequestOptions", m.IdMaterialRequestOptions,
                "size", m.Size, "quantity", m.Quantity, "description", m.Description, "status", m.Status, "createdAt", m.CreatedAt, "photoName", e?.Photo);
        }));

        static IEnumerable<MaterialRequestRec> InPeriod(Call c, ICollection<Guid> employees)
        {
            DateTime start = c.Date("startDate").Date, end = c.Date("endDate") == DateTime.MinValue ? DateTime.MaxValue : c.Date("endDate").Date.AddDays(1);
            int option = c.Int("option");
            return c.S.MaterialRequests.Where(m => employees.Contains(m.IdEmployees) && m.CreatedAt >= start && m.CreatedAt < end && (option <= 0 || m.Status == option));
        }

        /// <summary>option &lt;= 0: every status; else only that status.</summary>
        static object GetMaterialRequestByUser(Call c)
        {
            var u = c.S.User(c.Str("idUser"));
            var employees = (u != null && u.OnlyIsData ? new List<Guid> { u.IdEmployees } : c.S.Visible(c.Str("idUser")).Select(e => e.IdEmployees).ToList());
            return MaterialRows(c, InPeriod(c, employees));
        }

        /// <summary>Answers the new id, or "-1" for an unknown employee. The upload folder's files and the first message are attached.</summary>
        static object AddMaterialRequest(Call c)
        {
            var e = c.S.Employee(c.Str("idEmployees"));
            if (e == null) return "-1";
            var m = new MaterialRequestRec
            {
                IdMaterialRequest = Guid.NewGuid(), IdEmployees = e.IdEmployees, Description = c.Str("description"), Status = c.Int("status"),
                IdMaterialRequestOptions = c.Str("idMaterialRequestOptions"), Size = c.Str("size"), Quantity = c.Str("quantity")
            };
            c.S.MaterialRequests.Add(m);
            Claim(c.S, c.Str("filesPath"), c.S.MaterialRequestFiles, m.IdMaterialRequest);
            if (c.Str("message") != "") c.S.MaterialRequestMessages.Add(new MessageRec { Id = Guid.NewGuid(), Owner = m.IdMaterialRequest, IdEmployees = e.IdEmployees, Message = c.Str("message") });
            return m.IdMaterialRequest.ToString();
        }

        static object UpdateMaterialRequest(Call c)
        {
            var m = c.S.MaterialRequests.FirstOrDefault(x => x.IdMaterialRequest == c.Guid("idMaterialRequest"));
            if (m == null) return -1;
            if (c.S.Employee(c.Str("idEmployees")) is EmployeeRec e) m.IdEmployees = e.IdEmployees;
            m.Description = c.Str("description"); m.Status = c.Int("status"); m.IdMaterialRequestOptions = c.Str("idMaterialRequestOptions");
            m.Size = c.Str("size"); m.Quantity = c.Str("quantity");
            Claim(c.S, c.Str("files"), c.S.MaterialRequestFiles, m.IdMaterialRequest);
            return 1;
        }

        static object UpdateMaterialRequestStatus(Call c)
        {
            var m = c.S.MaterialRequests.FirstOrDefault(x => x.IdMaterialRequest == c.Guid("idMaterialRequest"));
            if (m == null) return -1;
            m.Status = c.Int("status");
            return 1;
        }

        static object GetMaterialRequestMessages(Call c) => Rows(c.S.MaterialRequestMessages.Where(m => m.Owner == c.Guid("idMaterialRequest")).OrderBy(m => m.CreatedAt).Select(m =>
        {
            var e = c.S.Employee(m.IdEmployees);
            return Row("idMaterialRequestMessages", m.Id, "number", e?.Number.ToString(), "name", e?.Name, "message", m.Message, "createdAt", m.CreatedAt);
        }));

        static object AddMaterialRequestMessage(Call c)
        {
            if (!c.S.MaterialRequests.Any(m => m.IdMaterialRequest == c.Guid("idMaterialRequest")) || c.Str("message") == "") return 0;
            c.S.MaterialRequestMessages.Add(new MessageRec { Id = Guid.NewGuid(), Owner = c.Guid("idMaterialRequest"), IdEmployees = c.Guid("idEmployees"), Message = c.Str("message") });
            return 1;
        }

        // ---- expenses ----

        /// <summary>ExpenseWithApprovalsDto: the ExpenseDto fields plus the employee and type names. An empty employee list means every employee.</summary>
        static object ExpenseList(Call c)
        {
            var ids = c.List("idEmployeesList").Select(x => Guid.TryParse(x, out var g) ? g : Guid.Empty).ToHashSet();
            DateTime start = c.Date("startDate").Date, end = c.Date("endDate") == DateTime.MinValue ? DateTime.MaxValue : c.Date("endDate").Date.AddDays(1);
            int option = c.Int("option");
            return c.S.Expenses.Where(x => (ids.Count == 0 || ids.Contains(x.IdEmployees)) && x.RequestDate >= start && x.RequestDate < end && (option <= 0 || x.Status == option))
                .OrderByDescending(x => x.RequestDate).Select(x =>
                {
                    var o = JObject.FromObject(x, Store.Json);
                    o["EmployeeName"] = c.S.Employee(x.IdEmployees)?.Name ?? "";
                    o["ExpenseTypeName"] = c.S.ExpenseTypes.FirstOrDefault(t => t.Id == x.IdExpenseTypes)?.Name ?? "";
                    o["IsNew"] = false;
                    return o;
                }).ToList();
        }

        /// <summary>Add and Update both store (upsert by Id); refused without an employee, a known type or a value above zero.</summary>
        static object SaveExpense(Call c)
        {
            var x = c.Obj<ExpenseRec>("expense");
            if (x == null || c.S.Employee(x.IdEmployees) == null || !c.S.ExpenseTypes.Any(t => t.Id == x.IdExpenseTypes) || x.RequestedValue <= 0) return false;
            if (x.Id == Guid.Empty) x.Id = Guid.NewGuid();
            x.RequestDate = Store.Local(x.RequestDate);
            var old = c.S.Expenses.FindIndex(e => e.Id == x.Id);
            if (old >= 0) { x.CreatedAt = c.S.Expenses[old].CreatedAt; x.UpdatedAt = DateTime.Now; c.S.Expenses[old] = x; }
            else { x.CreatedAt = DateTime.Now; c.S.Expenses.Add(x); }
            Claim(c.S, c.Str("files"), c.S.ExpenseAttachments, x.Id);
            return true;
        }

        static object DeleteExpense(Call c)
        {
            c.S.ExpenseAttachments.RemoveAll(f => f.Owner == c.Guid("id"));
            return c.S.Expenses.RemoveAll(x => x.Id == c.Guid("id")) > 0;
        }
    }
}
