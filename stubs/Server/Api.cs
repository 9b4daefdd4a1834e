// Stand-in for the backend's app services (access.track.Dalbevia.I*AppService and the others the client calls):
// the one dispatch table of api/services/app/{Service}/{Method}, and the shared row and DTO builders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Api
    {
        public static readonly Dictionary<string, Func<Call, object>> Table = new Dictionary<string, Func<Call, object>>(StringComparer.OrdinalIgnoreCase)
        {
            // IMovimentsAppService
            ["Moviments/AddMovimentFromMobile"] = AddMovimentFromMobile,
            ["Moviments/addAutomaticMovimentFromTimeTrackMobile"] = AddAutomaticMoviment,
            ["Moviments/getLastMoviments"] = GetLastMoviments,
            ["Moviments/updateMovimentApprovedAdmin"] = UpdateMovimentApprovedAdmin,
            ["Moviments/setMovimentIgnored"] = SetMovimentIgnored,
            ["Moviments/addOrEditMovimentFromTimeTrackMobileManual"] = AddOrEditMovimentManual,
            ["Moviments/getAccessStatisticsFromDate"] = GetAccessStatistics,
            ["Moviments/getWarningsByEmployee"] = GetWarningsByEmployee,
            ["Moviments/getWarningsDocumentsByWarning"] = GetWarningsDocumentsByWarning,
            ["Moviments/GetWarningsDocumentsByidWarningsDocuments"] = c => FileDto(c, c.S.WarningDocuments.FirstOrDefault(f => f.Id == c.Guid("idWarningsDocuments"))),
            // IEmployeesAppService
            ["Employees/GetEmployeeResult"] = c => c.S.Visible(c.Str("idUser")).Where(e => string.Equals(e.Client, c.Str("client"), StringComparison.OrdinalIgnoreCase)).Select(e => Emp(c, e)).ToList(),
            ["Employees/GetEmployeeById"] = GetEmployeeById,
            ["Employees/getAllEmployeesDetailsSimple"] = GetAllEmployeesDetailsSimple,
            ["Employees/getAllTaskManagementWithZoneTree"] = GetTaskTree,
            ["Employees/GetAllDocumentsType"] = c => c.S.DocumentTypes.Where(t => c.Str("idDocumentType") == "" || t.Id == c.Str("idDocumentType")).Select(t => new JObject { ["id"] = t.Id, ["name"] = t.Name }).ToList(),
            ["Employees/GetEmployeeDocuments"] = GetEmployeeDocuments,
            ["Employees/GetEmployeeDocumentsById"] = c => FileDto(c, c.S.Documents.FirstOrDefault(d => d.Id == c.Guid("idDocuments"))),
            ["Employees/GetAllHoursPackageFiltrerByIdEmployeeAndDate"] = GetHoursPackage,
            ["Employees/getEmployeeFromCardNumberClient"] = GetEmployeeFromCard,
            ["Employees/AddMaterialRequest"] = AddMaterialRequest,
            ["Employees/UpdateMaterialRequest"] = UpdateMaterialRequest,
            ["Employees/UpdateMaterialRequestStatus"] = UpdateMaterialRequestStatus,
            ["Employees/GetMaterialRequestByUser"] = GetMaterialRequestByUser,
            ["Employees/GetMaterialRequestFiles"] = c => Rows(c.S.MaterialRequestFiles.Where(f => f.Owner == c.Guid("idMaterialRequest")).Select(f => Row("idMaterialRequestFiles", f.Id, "fileName", f.FileName))),
            ["Employees/GetMaterialRequestMessages"] = GetMaterialRequestMessages,
            ["Employees/AddMaterialRequestMessages"] = AddMaterialRequestMessage,
            ["Employees/DeleteMaterialRequestFiles"] = c => c.S.MaterialRequestFiles.RemoveAll(f => f.Owner == c.Guid("idMaterialRequest")),
            ["Employees/GetMaterialRequestFileById"] = c => FileDto(c, c.S.MaterialRequestFiles.FirstOrDefault(f => f.Id == c.Guid("idMaterialRequestFile"))),
            ["Employees/GetAllMaterialRequestOptions"] = c => c.S.MaterialRequestOptions,
            // IDepartmentAppService, IUsersAppService
            ["Department/getAllDepartments"] = GetAllDepartments,
            ["Users/changeUsersPass"] = ChangeUsersPass,
            ["Users/getParameterValueByName"] = GetParameterValueByName,
            // IAbsencesAppService
            ["Absences/GetMailBox"] = GetMailBox,
            ["Absences/GetAllReasons"] = c => ReasonRows(c.S.Reasons),
            ["Absences/GetUsersReasons"] = c => ReasonRows(c.S.Reasons.Where(r => c.S.User(c.Str("idUsers")) is not UserRec u || u.Reasons.Count == 0 || u.Reasons.Contains(r.IdReasons))),
            ["Absences/GetAllAbsencesWDetailsDates"] = GetAbsences,
            ["Absences/AddNewAbsences"] = AddNewAbsences,
            ["Absences/UpdateAbsences"] = UpdateAbsences,
            ["Absences/AddOrUpdateApprovals"] = AddOrUpdateApprovals,
            ["Absences/DelAbsences"] = DelAbsences,
            ["Absences/GetJustificationNameFromDatabase"] = c => Rows(c.S.Justifications.Where(f => f.Owner == c.Guid("idAbcense")).Select(JustificationRow)),
            ["Absences/GetJustificationFileFromDatabaseById"] = c => FileDto(c, c.S.Justifications.FirstOrDefault(f => f.Id == c.Guid("idAbsencesJustification"))),
            ["Absences/DeleteJustificationFromDatabase"] = c => c.S.Justifications.RemoveAll(f => f.Id == c.Guid("idAbsencesJustification")),
            // IEmployeesSchedulesAppService
            ["EmployeesSchedules/GetEmployeeMonthlySchedule"] = GetEmployeeMonthlySchedule,
            ["EmployeesSchedules/GetEmployeeVacationStatus"] = GetEmployeeVacationStatus,
            ["EmployeesSchedules/GetEmployeeAllYearVacationList"] = GetEmployeeAllYearVacationList,
            ["EmployeesSchedules/AddEmployeeVacations"] = AddEmployeeVacations,
            ["EmployeesSchedules/UnselectEmployeeVacations"] = UnselectEmployeeVacations,
            ["EmployeesSchedules/ApproveEmployeeVacations"] = ApproveEmployeeVacations,
            // IScheduleChangeAppService
            ["ScheduleChange/GetAllSchedule"] = GetAllSchedule,
            ["ScheduleChange/GetScheduleByEmployeeAndDate"] = GetScheduleByEmployeeAndDate,
            ["ScheduleChange/AddScheduleChange"] = SaveScheduleChange,
            ["ScheduleChange/UpdateScheduleChange"] = SaveScheduleChange,
            ["ScheduleChange/GetScheduleChangeByEmployee"] = GetScheduleChanges,
            // IExpensesAppService
            ["Expenses/GetAllExpenseType"] = c => c.S.ExpenseTypes,
            ["Expenses/ExpenseList"] = ExpenseList,
            ["Expenses/GetExpense"] = c => c.S.Expenses.FirstOrDefault(x => x.Id == c.Guid("id")),
            ["Expenses/AddExpense"] = SaveExpense,
            ["Expenses/UpdateExpense"] = SaveExpense,
            ["Expenses/DeleteExpense"] = DeleteExpense,
            ["Expenses/GetExpenseAttachmentListDtoByExpense"] = c => c.S.ExpenseAttachments.Where(f => f.Owner == c.Guid("id")).Select(f => new JObject { ["Id"] = f.Id, ["IdExpenses"] = f.Owner, ["FileName"] = f.FileName }).ToList(),
            ["Expenses/DownloadExpenseFileById"] = c => FileDto(c, c.S.ExpenseAttachments.FirstOrDefault(f => f.Id == c.Guid("id"))),
            ["Expenses/DeleteExpenseFiles"] = c => c.S.ExpenseAttachments.RemoveAll(f => f.Owner == c.Guid("id")) > 0,
            // ITaskManagementAppService
            ["TaskManagement/getOperationModeValue"] = c => c.S.Client(c.Str("client")).OperationModeEnabled,
            ["TaskManagement/GetSectores"] = GetSectores,
            ["TaskManagement/GetSectoresClient"] = GetSectores,
            ["TaskManagement/GetUsersSectors"] = GetUsersSectors,
            ["TaskManagement/GetEmployeeByNumberAndPasswordClient"] = GetEmployeeByNumberAndPassword,
            ["TaskManagement/GetTasksMachinesBySectoresClient"] = GetTasksMachinesBySectores,
            ["TaskManagement/NewOrUpdateTaskManagementMovimentClient"] = NewOrUpdateTaskMoviment,
            ["TaskManagement/UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak"] = UpdateTaskOnBreak,
            ["TaskManagement/GetInProgressTasksForEmployeeClient"] = c => TaskMovementRows(c, true),
        };

        // ---- shared builders ----

        /// <summary>A DataTable row as Newtonsoft writes it: properties in the given order; Guids as text; no nulls.</summary>
        public static JObject Row(params object[] kv)
        {
            var o = new JObject();
            for (int i = 0; i < kv.Length; i += 2)
            {
                var v = kv[i + 1];
                o[(string)kv[i]] = v switch
                {
                    null => "",
                    Guid g => g.ToString(),
                    DateTime d => new JValue(DateTime.SpecifyKind(d, DateTimeKind.Unspecified)),
                    JToken t => t,
                    _ => new JValue(v),
                };
            }
            return o;
        }

        public static JArray Rows(IEnumerable<JObject> rows) => new JArray(rows);

        public static JObject Items(IEnumerable<JObject> rows) => new JObject { ["items"] = new JArray(rows) };

        public static string PortalUrl(Call c, string client) => c.S.Client(client).PortalUrl is string p && p != "" ? p : c.BaseUrl;

        public static string PhotoUri(Call c, string client, EmployeeRec e) => $"{PortalUrl(c, client)}images/pictures/{c.S.Client(client).Code}/{(string.IsNullOrEmpty(e.Photo) ? "defaultMen.gif" : e.Photo)}";

        /// <summary>EmployeeResult as the client reads it (ResultLoginDto.EmployeeList, GetEmployeeResult).</summary>
        public static JObject Emp(Call c, EmployeeRec e) => Emp(c.S, PhotoUri(c, c.Str("client"), e), e);

        static JObject Emp(Store s, string photoUri, EmployeeRec e) => new JObject
        {
            ["IdEmployees"] = e.IdEmployees.ToString(), ["Name"] = e.Name, ["Number"] = e.Number, ["DepartmentName"] = s.DepartmentName(e),
            ["Photo"] = string.IsNullOrEmpty(e.Photo) ? "defaultMen.gif" : e.Photo, ["PhotoUri"] = photoUri,
            ["CompanyMobilePhone"] = e.CompanyMobilePhone ?? "", ["CompanyEmail"] = e.CompanyEmail ?? "", ["IsSelected"] = false
        };

        public static JObject FileDto(Call c, FileRec f) => f == null ? null : new JObject { ["FileName"] = f.FileName, ["FileType"] = f.FileType, ["FileToken"] = c.S.Token(f) };

        /// <summary>Moves the uploads waiting under <paramref name="path"/> to <paramref name="target"/>, owned by <paramref name="owner"/>.</summary>
        public static void Claim(Store s, string path, List<FileRec> target, Guid owner)
        {
            if (string.IsNullOrEmpty(path)) return;
            foreach (var p in s.Pending.Where(p => p.Path == path).ToList()) { p.File.Owner = owner; target.Add(p.File); s.Pending.Remove(p); }
        }

        static double Num(string s) => double.TryParse((s ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0.0;

        static string Hours(double minutes) => $"{(minutes < 0 ? "-" : "")}{(int)Math.Abs(minutes) / 60:00}:{(int)Math.Abs(minutes) % 60:00}";

        // ---- login ----

        public static JObject ResultLogin(Store s, ClientRec client, UserRec u, string token, string baseUrl)
        {
            var portal = string.IsNullOrEmpty(client.PortalUrl) ? baseUrl : client.PortalUrl;
            string Photo(EmployeeRec e) => $"{portal}images/pictures/{client.Code}/{(string.IsNullOrEmpty(e.Photo) ? "defaultMen.gif" : e.Photo)}";
            var own = s.Employee(u.IdEmployees);
            var ep = client.EmployeeParameters;
            return new JObject
            {
                ["UserDto"] = new JObject
                {
                    ["IdUsers"] = u.IdUsers.ToString(), ["Id"] = u.IdUsers.ToString(), ["Name"] = u.Name, ["Email"] = u.Email ?? "", ["Username"] = u.Username, ["Password"] = "",
                    ["Active"] = true, ["IdEmployees"] = u.IdEmployees.ToString(), ["AutomaticApproval"] = u.AutomaticApproval, ["ChangePasswordNextLogin"] = u.ChangePasswordNextLogin,
                    ["Need2FA"] = u.Need2FA, ["AllReasonsAvailable"] = u.AllReasonsAvailable, ["AllSectorsAvailable"] = u.AllSectorsAvailable, ["OnlyIsData"] = u.OnlyIsData,
                    ["Client"] = client.Code, ["PortalUrl"] = portal, ["Photo"] = own?.Photo ?? "", ["AccessToken"] = token, ["RefreshToken"] = token, ["ExpireInSeconds"] = 86400,
                    ["RefreshTokenExpireDate"] = DateTime.Now.AddDays(30),
                    ["AllowOfflineMovements"] = ep["AllowOfflineMovements"] ?? false, ["SendDriveStatus"] = ep["SendDriveStatus"] ?? false, ["MandatoryChooseTask"] = ep["MandatoryChooseTask"] ?? false
                },
                ["FunctionDtoList"] = new JArray(s.Functions.Where(f => u.Functions.Contains(f.IdFunctions)).Select(f => new JObject { ["IdFunctions"] = f.IdFunctions.ToString(), ["Name"] = f.Name, ["Description"] = f.Description ?? "" })),
                ["ParametersDto"] = client.Parameters,
                ["EmployeeParametersDto"] = ep,
                ["EmployeeList"] = new JArray(s.Visible(u.IdUsers.ToString()).Select(e => Emp(s, Photo(e), e))),
                ["Employee"] = own == null ? null : Emp(s, Photo(own), own)
            };
        }

        // ---- employees, departments, users ----

        static object GetEmployeeById(Call c)
        {
            var e = c.S.Employee(c.Str("idEmployee"));
            if (e == null) return null;
            var o = new JObject
            {
                ["idEmployees"] = e.IdEmployees.ToString(), ["name"] = e.Name, ["dateBirth"] = e.DateBirth.ToString("yyyy-MM-dd"), ["profileName"] = e.ProfileName ?? "",
                ["nationality"] = e.Nationality ?? "", ["address"] = e.Address ?? "", ["postalCode"] = e.PostalCode ?? "", ["city"] = e.City ?? "", ["country"] = e.Country ?? "",
                ["number"] = e.Number.ToString(), ["departmentName"] = c.S.DepartmentName(e), ["companyMobilePhone"] = e.CompanyMobilePhone ?? "", ["companyPhone"] = e.CompanyPhone ?? "",
                ["companyEmail"] = e.CompanyEmail ?? "", ["photoName"] = e.Photo ?? "", ["enable"] = e.Enable
            };
            // The EmployeeResult spelling too, so a model deriving from EmployeeResult gets both sets filled.
            foreach (var p in Emp(c, e).Properties()) o[p.Name] = p.Value;
            return o;
        }

        static JObject EmployeeRow(Call c, EmployeeRec e) => Row("idEmployees", e.IdEmployees, "name", e.Name, "dateBirth", e.DateBirth, "profileName", e.ProfileName,
            "nationality", e.Nationality, "address", e.Address, "postalCode", e.PostalCode, "city", e.City, "country", e.Country, "number", e.Number,
            "department", c.S.DepartmentName(e), "companyMobilePhone", e.CompanyMobilePhone, "companyPhone", e.CompanyPhone, "companyEmail", e.CompanyEmail,
            "photo", string.IsNullOrEmpty(e.Photo) ? "defaultMen.gif" : e.Photo, "enable", e.Enable);

        static object GetAllEmployeesDetailsSimple(Call c) => Rows(c.S.Visible(c.Str("idUsers")).Select(e => EmployeeRow(c, e)));

        static object GetEmployeeFromCard(Call c)
        {
            var card = c.Str("number").Trim();
            return Rows(c.S.EmployeesOf(c.Str("client")).Where(e => e.Cards.Any(k => string.Equals(k, card, StringComparison.OrdinalIgnoreCase)))
                .Select(e => Row("idEmployees", e.IdEmployees, "number", e.Number, "name", e.Name, "department", c.S.DepartmentName(e), "photo", e.Photo, "cardNumber", card)));
        }

        /// <summary>"All departments" when idUser is the app's magic id; else the departments of the user's employees. The root department comes first.</summary>
        static object GetAllDepartments(Call c)
        {
            var all = c.Str("idUser").Equals("4a4ba34f-3395-4544-843c-db227dd9c1fb", StringComparison.OrdinalIgnoreCase);
            var used = c.S.Visible(c.Str("idUser")).Select(e => e.IdDepartment).ToHashSet();
            return Rows(c.S.Departments.Where(d => all || d.IdFather == Guid.Empty || used.Contains(d.IdDepartment))
                .Select(d => Row("idDepartment", d.IdDepartment, "idFather", d.IdFather, "name", d.Name, "description", d.Description)));
        }

        static object ChangeUsersPass(Call c)
        {
            var u = c.S.User(c.Str("idUser"));
            if (u == null || c.Str("password") == "") return 0;
            u.Password = c.Str("password");
            u.ChangePasswordNextLogin = false;
            return 1;
        }

        static object GetParameterValueByName(Call c)
        {
            var p = c.S.Client(c.Str("client")).Parameters.Properties().FirstOrDefault(x => string.Equals(x.Name, c.Str("pParameterName"), StringComparison.OrdinalIgnoreCase));
            return p == null ? "" : p.Value.Type == JTokenType.Boolean ? ((bool)p.Value ? "true" : "false") : p.Value.ToString();
        }

        static object GetEmployeeDocuments(Call c)
        {
            var type = c.Str("idDocumentType");
            return c.S.Documents.Where(d => d.IdEmployee == c.Guid("idEmployee") && (type == "" || d.IdDocumentsType == type)).Select(d => new JObject
            {
                ["idDocuments"] = d.Id.ToString(), ["documentType"] = c.S.DocumentTypes.FirstOrDefault(t => t.Id == d.IdDocumentsType)?.Name ?? "", ["idDocumentsType"] = d.IdDocumentsType,
                ["idEmployee"] = d.IdEmployee.ToString(), ["name"] = d.Name ?? d.FileName, ["description"] = d.Description ?? "", ["path"] = d.FileName,
                ["createdAt"] = Store.Fmt(d.CreatedAt), ["deletedAt"] = "", ["updatedAt"] = "", ["expirationDate"] = d.ExpirationDate == default ? "" : Store.Fmt(d.ExpirationDate)
            }).ToList();
        }

        /// <summary>The hours-package balance: the stored balance plus the minutes worked beyond the schedule on the days with both an entry and an exit.</summary>
        static object GetHoursPackage(Call c)
        {
            var e = c.S.Employee(c.Str("idEmployee"));
            if (e == null) return "00:00";
            double extra = 0;
            foreach (var day in c.S.Movements.Where(m => m.IdEmployee == e.IdEmployees && !m.Ignored).GroupBy(m => m.Date.Date))
            {
                var sch = ScheduleOn(c.S, e, day.Key);
                var first = day.Where(m => IsEntry(c.S, m)).OrderBy(m => m.Date).FirstOrDefault();
                var last = day.Where(m => !IsEntry(c.S, m)).OrderBy(m => m.Date).LastOrDefault();
                if (sch == null || first == null || last == null || last.Date <= first.Date) continue;
                var planned = (TimeSpan.Parse(sch.ExitHour) - TimeSpan.Parse(sch.EntryHour)).TotalMinutes;
                extra += (last.Date - first.Date).TotalMinutes - planned;
            }
            return Hours(e.HoursPackageMinutes + Math.Max(0, extra));
        }

        // ---- mailbox, reasons, absences ----

        static object GetMailBox(Call c)
        {
            var q = c.S.MailBox.Where(m => m.IdEmployees == c.Guid("idEmployees") && (c.Bool("all") || !m.Readed)).OrderByDescending(m => m.CreatedAt).AsEnumerable();
            if (c.Int("numberOfRegisters") > 0) q = q.Take(c.Int("numberOfRegisters"));
            return Rows(q.Select(m => Row("idEmployees", m.IdEmployees, "idEmployeesSuperior", m.IdEmployeesSuperior, "typeMailBox", m.TypeMailBox,
                "occurrenceDate", m.OccurrenceDate, "message", m.Message, "createdAt", m.CreatedAt, "readed", m.Readed)));
        }

        static JArray ReasonRows(IEnumerable<ReasonRec> reasons) => Rows(reasons.Select(r => Row("idReasons", r.IdReasons, "description", r.Description, "name", r.Name, "code", r.Code, "backColor", r.BackColor, "textColor", r.TextColor)));

        static JObject JustificationRow(FileRec f) => Row("idAbsencesJustification", f.Id, "idAbsences", f.Owner, "fileName", f.FileName, "fileType", f.FileType);

        static string FirstLast(string name) { var w = (name ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries); return w.Length < 2 ? name ?? "" : w[0] + " " + w[^1]; }

        static object GetAbsences(Call c)
        {
            DateTime start = c.Date("startDate").Date, end = c.Date("endDate").Date.AddDays(1);
            var visible = c.S.Visible(c.Str("idUsers")).ToDictionary(e => e.IdEmployees);
            var q = c.S.Absences.Where(a => visible.ContainsKey(a.IdEmployee) && a.StartDate < end && a.EndDate >= start).OrderByDescending(a => a.StartDate).AsEnumerable();
            if (c.Int("TopResults") > 0) q = q.Take(c.Int("TopResults"));
            return Rows(q.Select(a =>
            {
                var e = visible[a.IdEmployee];
                var r = c.S.Reasons.FirstOrDefault(x => x.IdReasons == a.IdReasons);
                return Row("idAbsences", a.IdAbsences, "idEmployee", a.IdEmployee, "startDate", a.StartDate, "endDate", a.EndDate, "numberDays", a.NumberDays,
                    "nameReason", r?.Name, "nameEmployee", FirstLast(e.Name), "idReasons", a.IdReasons, "comments", a.Comments, "justify", a.Justify,
                    "department", c.S.DepartmentName(e), "approved", a.Approved, "hours", a.Hours, "minutes", a.Minutes, "photoName", e.Photo);
            }));
        }

        static int Days(DateTime start, DateTime end) => Math.Max(1, (int)(end.Date - start.Date).TotalDays + 1);

        /// <summary>A new absence is stored pending; approval is a separate step (AddOrUpdateApprovals). The upload folder's files become its justifications.</summary>
        static object AddNewAbsences(Call c)
        {
            var e = c.S.Employee(c.Str("idEmployee"));
            if (e == null) return "EmployeeNotFound";
            if (!c.S.Reasons.Any(r => r.IdReasons == c.Guid("reason"))) return "InvalidReason";
            DateTime start = c.Date("startDate"), end = c.Date("endDate");
            if (end < start) return "EndDateBeforeStartDate";
            var a = new AbsenceRec
            {
                IdAbsences = Guid.TryParse(c.Str("idAbsence"), out var id) && id != Guid.Empty && !c.S.Absences.Any(x => x.IdAbsences == id) ? id : Guid.NewGuid(),
                IdEmployee = e.IdEmployees, IdReasons = c.Guid("reason"), StartDate = start, EndDate = end,
                NumberDays = c.Int("numberDays") > 0 ? c.Int("numberDays") : Days(start, end), Comments = c.Str("obs"), Justify = c.Str("justify"), CreatedBy = c.Str("idEmployeeMakesRequest")
            };
            c.S.Absences.Add(a);
            Claim(c.S, c.Str("tempPath"), c.S.Justifications, a.IdAbsences);
            return a.IdAbsences.ToString();
        }

        static object UpdateAbsences(Call c)
        {
            var a = c.S.Absences.FirstOrDefault(x => x.IdAbsences == c.Guid("idAbsence"));
            if (a == null) return 0;
            a.StartDate = c.Date("start"); a.EndDate = c.Date("end");
            a.NumberDays = c.Int("numbDays") > 0 ? c.Int("numbDays") : Days(a.StartDate, a.EndDate);
            if (c.Guid("reason") != Guid.Empty) a.IdReasons = c.Guid("reason");
            a.Comments = c.Str("comm"); a.Hours = c.Int("hours"); a.Minutes = c.Int("minutes");
            if (c.Has("approved")) a.Approved = c.Bool("approved");
            if (c.Guid("idEmployee") != Guid.Empty) a.IdEmployee = c.Guid("idEmployee");
            Claim(c.S, c.Str("absenceJustificationPath"), c.S.Justifications, a.IdAbsences);
            return 1;
        }

        class AbsenceItem { public string idAbsences; }

        static object AddOrUpdateApprovals(Call c)
        {
            var ids = (c.Obj<List<AbsenceItem>>("absencesList") ?? new()).Select(x => Guid.TryParse(x.idAbsences, out var g) ? g : Guid.Empty).ToHashSet();
            var hit = c.S.Absences.Where(a => ids.Contains(a.IdAbsences)).ToList();
            foreach (var a in hit) { a.Approved = true; a.ApprovedBy = c.Str("idEmployeeMakesRequest"); }
            return hit.Count.ToString();
        }

        static object DelAbsences(Call c)
        {
            var ids = (c.Obj<List<AbsenceItem>>("absencesList") ?? new()).Select(x => Guid.TryParse(x.idAbsences, out var g) ? g : Guid.Empty).ToHashSet();
            c.S.Justifications.RemoveAll(f => ids.Contains(f.Owner));
            return c.S.Absences.RemoveAll(a => ids.Contains(a.IdAbsences));
        }
    }
}
