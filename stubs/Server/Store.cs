// Stand-in for the backend's database: the in-memory store, loaded from seed.json; every handler reads and writes it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public class ClientRec { public string Code, PortalUrl, DefaultLanguage; public bool OperationModeEnabled; public List<JObject> Languages = new(); public JObject Parameters = new(), EmployeeParameters = new(); }
    public class FunctionRec { public Guid IdFunctions; public string Name, Description; }
    public class UserRec
    {
        public Guid IdUsers, IdEmployees; public string Client, Username, Password, Name, Email;
        public bool OnlyIsData, AutomaticApproval, AllReasonsAvailable, AllSectorsAvailable, ChangePasswordNextLogin, Need2FA;
        public List<Guid> Functions = new(), Employees = new(), Reasons = new(); public List<string> Permissions = new(), Sectors = new();
    }
    public class DepartmentRec { public Guid IdDepartment, IdFather; public string Name, Description; }
    public class EmployeeRec
    {
        public Guid IdEmployees, IdDepartment, IdSchedules; public int Number; public string Client, Name, Photo, CompanyMobilePhone, CompanyPhone, CompanyEmail,
            Nationality, Address, PostalCode, City, Country, ProfileName, Password; public DateTime DateBirth; public bool Enable = true;
        public List<string> Cards = new(); public double VacationDays = 22, PreviousYearDays, HoursPackageMinutes;
    }
    public class MovementTypeRec { public Guid Id; public string Name, Kind; public bool Entry; }
    public class DeviceRec { public Guid Id; public string Name; }
    public class MovementRec
    {
        public Guid IdMoviments, IdEmployee, MovimentType, Device, IdUser; public DateTime Date, CreatedAt = DateTime.Now;
        public string Justification = "", WorkCode = "0", Latitude = "", Longitude = "", DescriptionA = "", DescriptionB = "", DescriptionC = "", DescriptionD = "", DescriptionE = "", IdEmployeeApproveReject = "";
        public bool ManualyClassified, Offline, DriveMovement, ApprovedBySuperior, Ignored;
    }
    public class ScheduleRec { public Guid IdSchedules; public string Name, Abbreviation, EntryHour, ExitHour, Color = "#2196F3", TextColor = "#FFFFFF"; public List<int> WorkDays = new(); }
    public class ScheduleChangeRec { public Guid IdSchedulesChange, IdEmployee, IdScheduleBefore, IdScheduleAfter; public DateTime Date, CreatedAt = DateTime.Now; public DateTime? UpdatedAt; public string Comments = ""; public int Status; }
    public class HolidayRec { public DateTime Date; public string Name; }
    public class ReasonRec { public Guid IdReasons; public string Name, Description, Code, BackColor, TextColor; public bool Vacation; }
    public class AbsenceRec
    {
        public Guid IdAbsences, IdEmployee, IdReasons; public DateTime StartDate, EndDate; public int NumberDays, Hours, Minutes;
        public string Comments = "", Justify = "", ApprovedBy = "", CreatedBy = ""; public bool Approved;
    }
    public class FileRec { public Guid Id, Owner; public string FileName, FileType = "application/octet-stream", Content; public byte[] Bytes; public DateTime CreatedAt = DateTime.Now; public byte[] Data() => Bytes ?? System.Text.Encoding.UTF8.GetBytes(Content ?? ""); }
    public class VacationRec { public Guid IdEmployee; public DateTime Date; public bool HalfDay, Approved; public string MarkedBy = "", ApprovedBy = ""; }
    public class WarningRec { public Guid IdWarnings; public List<Guid> Employees = new(); public string Title, Description; public DateTime PublishDate; }
    public class DocumentTypeRec { public string Id, Name; }
    public class DocumentRec : FileRec { public Guid IdEmployee; public string IdDocumentsType, Name, Description; public DateTime ExpirationDate; }
    public class OptionRec { public string IdMaterialRequestOptions, Name; }
    public class MaterialRequestRec { public Guid IdMaterialRequest, IdEmployees; public string Description = "", IdMaterialRequestOptions = "", Size = "", Quantity = ""; public int Status; public DateTime CreatedAt = DateTime.Now; }
    public class MessageRec { public Guid Id, Owner, IdEmployees; public string Message; public DateTime CreatedAt = DateTime.Now; }
    public class ExpenseTypeRec { public Guid Id; public string Name; }
    public class ExpenseRec { public Guid Id, IdEmployees, IdExpenseTypes; public int Status, ApprovalLevel; public string Description = ""; public decimal RequestedValue, ApprovedValue; public bool Paid; public DateTime RequestDate; public DateTime? ExpectedPaymentDate; public DateTime? CreatedAt = DateTime.Now, UpdatedAt; }
    public class MailRec { public Guid IdEmployees, IdEmployeesSuperior; public string TypeMailBox, Message; public DateTime OccurrenceDate, CreatedAt; public bool Readed; }
    public class SectorRec { public string IdSector, Name; public int Number; }
    public class MachineRec { public Guid IdMachines; public string Name, IdSector; }
    public class TaskRec { public Guid IdTask; public Guid? IdParent; public string Code, CodeName; public List<string> Sectors = new(); public DateTime LastUpdateDate; }
    public class TaskMovementRec { public Guid Id, IdTaskManagement, IdEmployee, IdMachines; public string IdSectors = "", IdEmployeesThatStarted = "", IdEmployeesThatFinished = "", Done = "0"; public DateTime StartDate, EndDate; public bool OnBreak; }

    public class Store
    {
        public List<ClientRec> Clients = new(); public List<FunctionRec> Functions = new(); public List<UserRec> Users = new();
        public List<DepartmentRec> Departments = new(); public List<EmployeeRec> Employees = new(); public List<MovementTypeRec> MovementTypes = new();
        public List<DeviceRec> Devices = new(); public List<MovementRec> Movements = new(); public List<ScheduleRec> Schedules = new();
        public List<ScheduleChangeRec> ScheduleChanges = new(); public List<HolidayRec> Holidays = new(); public List<ReasonRec> Reasons = new();
        public List<AbsenceRec> Absences = new(); public List<FileRec> Justifications = new(); public List<VacationRec> Vacations = new();
        public List<WarningRec> Warnings = new(); public List<FileRec> WarningDocuments = new(); public List<DocumentTypeRec> DocumentTypes = new();
        public List<DocumentRec> Documents = new(); public List<OptionRec> MaterialRequestOptions = new(); public List<MaterialRequestRec> MaterialRequests = new();
        public List<FileRec> MaterialRequestFiles = new(); public List<MessageRec> MaterialRequestMessages = new(); public List<ExpenseTypeRec> ExpenseTypes = new();
        public List<ExpenseRec> Expenses = new(); public List<FileRec> ExpenseAttachments = new(); public List<MailRec> MailBox = new();
        public List<SectorRec> Sectors = new(); public List<MachineRec> Machines = new(); public List<TaskRec> Tasks = new(); public List<TaskMovementRec> TaskMovements = new();
        /// <summary>Uploaded files waiting for the request or expense saved with their folder (the upload's Path).</summary>
        public List<(string Path, FileRec File)> Pending = new();
        /// <summary>Download tokens handed out in FileDto answers.</summary>
        public Dictionary<string, FileRec> Tokens = new(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, UserRec> Sessions = new();

        public static readonly JsonSerializer Json = JsonSerializer.Create(new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Unspecified });

        public static Store Load(string path)
        {
            var seed = JObject.Parse(File.ReadAllText(path));
            var store = seed.ToObject<Store>(Json);
            return store;
        }

        public static DateTime Local(DateTime d) => DateTime.SpecifyKind(d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d, DateTimeKind.Unspecified);

        public static string Fmt(DateTime d) => d.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

        static readonly string[] Formats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy", "dd-MM-yyyy HH:mm:ss", "dd-MM-yyyy" };

        /// <summary>Liberal: ISO 8601 (with or without offset), "yyyy-MM-dd HH:mm:ss", the invariant culture's form, dd/MM/yyyy.</summary>
        public static DateTime ParseDate(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return DateTime.MinValue;
            s = s.Trim().Trim('"');
            if (s.Contains('T') && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var iso)) return Local(iso);
            if (DateTime.TryParseExact(s, Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out d)) return Local(d);
            return DateTime.Parse(s, new CultureInfo("pt-PT"));
        }

        // lookups
        public ClientRec Client(string code) => Clients.FirstOrDefault(c => string.Equals(c.Code, code, StringComparison.OrdinalIgnoreCase)) ?? Clients.First();
        public EmployeeRec Employee(Guid id) => Employees.FirstOrDefault(e => e.IdEmployees == id);
        public EmployeeRec Employee(string id) => Guid.TryParse(id, out var g) ? Employee(g) : null;
        public UserRec User(string id) => Users.FirstOrDefault(u => Guid.TryParse(id, out var g) && u.IdUsers == g);
        public string DepartmentName(EmployeeRec e) => Departments.FirstOrDefault(d => d.IdDepartment == e.IdDepartment)?.Name ?? "";

        /// <summary>The enabled employees of a client.</summary>
        public IEnumerable<EmployeeRec> EmployeesOf(string client) => Employees.Where(e => e.Enable && string.Equals(e.Client, client, StringComparison.OrdinalIgnoreCase));

        /// <summary>The employees a user may see: its list, or every enabled employee of its client when the list is empty; an unknown user sees all.</summary>
        public List<EmployeeRec> Visible(string idUser)
        {
            var u = User(idUser);
            return (u == null ? Employees.Where(e => e.Enable) : EmployeesOf(u.Client).Where(e => u.Employees.Count == 0 || u.Employees.Contains(e.IdEmployees) || e.IdEmployees == u.IdEmployees)).OrderBy(e => e.Number).ToList();
        }

        public string Token(FileRec f) { var t = Guid.NewGuid().ToString("N"); Tokens[t] = f; return t; }
    }
}
