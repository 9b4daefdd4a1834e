/*
 * Holds one employee row for the table named by TableName. It mixes plain columns, such as Guid
 * links, flags and counters, with string columns whose stored form is whatever
 * CryptorEngine.Encrypt returns. Many of these string columns have a NotMapped companion property
 * with a Decrypt suffix. The companion's getter runs the stored string through
 * CryptorEngine.Decrypt, and its setter writes CryptorEngine.Encrypt of the new value back into
 * the column, so the two properties are one piece of state seen two ways. Date companions also
 * pass through SharedUtils: a DateTime is formatted as yyyy-MM-dd HH:mm:ss before encoding and
 * parsed with GetDateTime after decoding, and DependenceNumberDecrypt does the same with an int.
 * Initializers supply every default, many from Oids, so the empty constructor has no work to do.
 */
using System;
using time.track.Attributes;
namespace time.track.logic.Dtos
{
    /// <summary>
    /// DTO for Employees
    /// </summary>
    [TableName("Employees")]
    public class EmployeeDto
    {

        /// <summary>
        /// Get/Set IdEmployeesParamater Parameter
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public Guid IdEmployees { get; set; } = Guid.NewGuid();

        /// <summary>
        /// DataRow index
        /// </summary>
        public int Number { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int Gender { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string DateBirth { get; set; } = string.Empty;

        /// <summary>
        /// NotMapped keeps this DateTime out of the table mapping, so only the DateBirth string is
        /// a column. A query can therefore filter or sort on DateBirth but not on DateBirthDecrypt,
        /// which exists only in memory.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime DateBirthDecrypt
        {
            // Nothing is cached. Each read decodes DateBirth and parses it again, so code that
            // reads this property repeatedly, for example in a loop or a bound grid, pays for
            // Decrypt and GetDateTime every time.
            get
            {
                // Decoding happens before parsing. The second argument, false, is the same in
                // every date companion of this class, so a new date companion that passes it too
                // will read values back the same way.
                return SharedUtils.GetDateTime(CryptorEngine.Decrypt(DateBirth), false);
            }

            // This setter has no backing field of its own. It overwrites DateBirth, so whichever
            // of DateBirth or DateBirthDecrypt was written last decides the value.
            set
            {
                // The pattern keeps whole seconds only. For example, 14:05:30.750 is written as
                // text ending in 14:05:30 before encoding, and reading it back gives 14:05:30. The
                // pattern has no offset or zone part, so DateTimeKind does not survive the round
                // trip.
                DateBirth = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid IdDepartment { get; set; } = Oids.idDepartment;

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid? IdProfile { get; set; } = Oids.idProfile;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string FiscalNumber { get; set; } = string.Empty;
        /// <summary>
        /// Like every Decrypt companion here, this is a view over FiscalNumber. Copying or mapping
        /// a row only needs to carry FiscalNumber, because this property recomputes its value from
        /// that column on each read.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string FiscalNumberDecrypt
        {
            get
            {
                // Returns whatever Decrypt produces for the current FiscalNumber. Assigning
                // readable text to FiscalNumber directly skips Encrypt, so this getter would then
                // be decoding text that Encrypt never produced.
                return CryptorEngine.Decrypt(FiscalNumber);
            }

            set
            {
                // The value reaches Encrypt unchanged, with no trimming and no change of case. So
                // " ab12 " and "AB12" are stored as different encoded strings and do not compare
                // equal in the column.
                FiscalNumber = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string IdentityTicket { get; set; } = string.Empty;
        /// <summary>
        /// IdentityTicketDecrypt follows the same pairing as FiscalNumberDecrypt. A round trip
        /// through it depends on Decrypt undoing exactly what Encrypt produced for IdentityTicket.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string IdentityTicketDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(IdentityTicket);
            }

            set
            {
                IdentityTicket = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string IdentityTicketDate { get; set; } = string.Empty;
        /// <summary>
        /// The column behind this DateTime is a string holding encoded text. Sorting or comparing
        /// IdentityTicketDate in the database therefore orders by that text, not by the date.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime IdentityTicketDateDecrypt
        {
            get
            {
                // DateTime is a value type, so this getter never returns null. What it returns
                // when the column decodes to text that GetDateTime cannot read is decided inside
                // GetDateTime.
                return SharedUtils.GetDateTime(CryptorEngine.Decrypt(IdentityTicketDate), false);
            }

            set
            {
                // HH is the 24-hour clock. A time of 2 PM is written as 14, so the text needs no
                // AM/PM marker to parse back in the getter.
                IdentityTicketDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid IdentityTicketCity { get; set; } = Oids.idCity;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string PassportNumber { get; set; } = string.Empty;
        /// <summary>
        /// Only the passport number goes through Encrypt. PassportCountry, declared just below,
        /// stays a plain Guid column that defaults to Oids.idCountry.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string PassportNumberDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(PassportNumber);
            }

            set
            {
                PassportNumber = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid PassportCountry { get; set; } = Oids.idCountry;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string JoinDate { get; set; } = string.Empty;
        /// <summary>
        /// JoinDate is a string column, not a date column. JoinDateDecrypt is the member of this
        /// class that turns a DateTime into correctly formatted, encoded text for it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime JoinDateDecrypt
        {
            get
            {
                return SharedUtils.GetDateTime(CryptorEngine.Decrypt(JoinDate), false);
            }

            set
            {
                // Setting JoinDate directly to a readable date string stores text that did not
                // come from Encrypt. This setter formats and encodes the value in one step.
                JoinDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid Nationality { get; set; } = Oids.idNationality;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Address { get; set; } = string.Empty;
        /// <summary>
        /// Address and PostalCode are encoded separately, each through its own companion. Updating
        /// one leaves the other's stored text untouched.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string AddressDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(Address);
            }

            set
            {
                Address = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string PostalCode { get; set; } = string.Empty;
        /// <summary>
        /// PostalCodeDecrypt returns a string, even when the postal code is made of digits. No
        /// numeric parsing happens here, so leading zeros survive the round trip.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string PostalCodeDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(PostalCode);
            }

            set
            {
                PostalCode = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string CompanyMobilePhone { get; set; } = string.Empty;
        /// <summary>
        /// The company mobile phone is one of several phone columns: CompanyMobilePhone,
        /// CompanyPhone, PersonalHousePhone and PersonalMobilePhone. Each has its own encoded
        /// column and companion, and none of them is derived from another.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string CompanyMobilePhoneDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(CompanyMobilePhone);
            }

            set
            {
                CompanyMobilePhone = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid City { get; set; } = Oids.idCity;

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid Country { get; set; } = Oids.idCountry;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string PersonalHousePhone { get; set; } = string.Empty;
        /// <summary>
        /// No format check is applied. Any string given to PersonalHousePhoneDecrypt is encoded as
        /// it is, including an empty one.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string PersonalHousePhoneDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(PersonalHousePhone);
            }

            set
            {
                PersonalHousePhone = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string PersonalMobilePhone { get; set; } = string.Empty;
        /// <summary>
        /// The getter decodes on every access. Code that binds PersonalMobilePhoneDecrypt to a view
        /// calls Decrypt once for each refresh.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string PersonalMobilePhoneDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(PersonalMobilePhone);
            }

            set
            {
                PersonalMobilePhone = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string PersonalEmail { get; set; } = string.Empty;
        /// <summary>
        /// Because PersonalEmail holds encoded text, the database cannot match a readable address
        /// against it. Matching on the readable value has to happen after reading rows and going
        /// through this getter.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string PersonalEmailDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(PersonalEmail);
            }

            set
            {
                PersonalEmail = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string CompanyPhone { get; set; } = string.Empty;
        /// <summary>
        /// CompanyPhone and CompanyMobilePhone are independent columns. Writing one companion never
        /// changes the other.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string CompanyPhoneDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(CompanyPhone);
            }

            set
            {
                CompanyPhone = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string CompanyEmail { get; set; } = string.Empty;
        /// <summary>
        /// CompanyEmailDecrypt works the same way as PersonalEmailDecrypt but over its own column.
        /// The two addresses are kept apart even when they hold the same text.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string CompanyEmailDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(CompanyEmail);
            }

            set
            {
                CompanyEmail = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Password { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Photo { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string EmergencyName1 { get; set; } = string.Empty;
        /// <summary>
        /// There are two emergency contact pairs, each made of a name and a phone, in four columns
        /// with four companions. Nothing in this class links EmergencyName1 to EmergencyPhone1, so
        /// each pair has to be written field by field.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string EmergencyName1Decrypt
        {
            get
            {
                return CryptorEngine.Decrypt(EmergencyName1);
            }

            set
            {
                EmergencyName1 = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string EmergencyPhone1 { get; set; } = string.Empty;
        /// <summary>
        /// The getter reads EmergencyPhone1 only. Clearing EmergencyName1 has no effect on it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string EmergencyPhone1Decrypt
        {
            get
            {
                return CryptorEngine.Decrypt(EmergencyPhone1);
            }

            set
            {
                EmergencyPhone1 = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string EmergencyName2 { get; set; } = string.Empty;
        /// <summary>
        /// The second emergency name has its own column. Its default, string.Empty, is a raw value
        /// that did not come from Encrypt.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string EmergencyName2Decrypt
        {
            get
            {
                return CryptorEngine.Decrypt(EmergencyName2);
            }

            set
            {
                EmergencyName2 = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string EmergencyPhone2 { get; set; } = string.Empty;
        /// <summary>
        /// EmergencyPhone2Decrypt completes the second emergency contact pair and follows the same
        /// decode-on-read path as EmergencyPhone1Decrypt.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string EmergencyPhone2Decrypt
        {
            get
            {
                return CryptorEngine.Decrypt(EmergencyPhone2);
            }

            set
            {
                EmergencyPhone2 = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string BloodType { get; set; } = string.Empty;
        /// <summary>
        /// BloodType is a free string and is not validated against a fixed set. Whatever text is
        /// assigned is encoded as it is.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string BloodTypeDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(BloodType);
            }

            set
            {
                BloodType = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public bool Enable { get; set; } = true;

        /// <summary>
        /// DataRow index
        /// </summary>
        public bool? OldEmployee { get; set; } = false;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Notes { get; set; } = string.Empty;
        /// <summary>
        /// Notes holds free text. The whole note is encoded as one string, so part of a note cannot
        /// be searched in the database.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string NotesDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(Notes);
            }

            set
            {
                Notes = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string SocialSecurity { get; set; } = string.Empty;
        /// <summary>
        /// Each read calls Decrypt on SocialSecurity. Assigning SocialSecurityDecrypt replaces the
        /// stored value entirely.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string SocialSecurityDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(SocialSecurity);
            }

            set
            {
                SocialSecurity = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid IdAcademicDegree { get; set; } = Oids.idAcademicDegree;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string WorkType { get; set; } = "Full-Time";

        /// <summary>
        /// DataRow index
        /// </summary>
        public string DeviceName { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int DevicePrivilege { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string MinWeekHours { get; set; } = "0";

        /// <summary>
        /// DataRow index
        /// </summary>
        public string RhEmployeeNumber { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Initials { get; set; } = " ";

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid? Id_ScalesServices { get; set; } = Oids.idScalesServices;

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid? IdEmployeePreferences { get; set; } = Oids.idEmployeePreferences;

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid? IdSuperior { get; set; } = Oids.idEmployee;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string ActiveDirName { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Nib { get; set; } = "0000 0000 0000 0000 0000 0"; //All users must have a NIB associated
        /// <summary>
        /// The raw Nib default is a literal written in the initializer, not something produced by
        /// Encrypt. On a new instance, this getter passes that literal to Decrypt until NibDecrypt
        /// or Nib is assigned.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string NibDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(Nib);
            }

            set
            {
                // Assigning NibDecrypt replaces the literal default with encoded text. After that,
                // Nib and NibDecrypt stay consistent with each other.
                Nib = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public int TypeID1 { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int TypeID2 { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string DependenceNumber { get; set; }
        /// <summary>
        /// This is the only int companion in the class. The number is stored as encoded text in
        /// DependenceNumber, which has no initializer, so it stays null until assigned.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int DependenceNumberDecrypt
        {
            get
            {
                // Decrypt runs first, and its text goes to SharedUtils.GetInt together with 0 as
                // the second argument. The result is an int, never null.
                return SharedUtils.GetInt(CryptorEngine.Decrypt(DependenceNumber), 0);
            }

            set
            {
                // Example: 3 becomes "3" and is then encoded. ToString with no arguments follows
                // the current culture's number format, which matters for the minus sign of
                // negative values.
                DependenceNumber = CryptorEngine.Encrypt(value.ToString());
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public int? RemoveLunchHour { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int YearVacationDays { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid? Id_Grupo_Profissional { get; set; }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Desc_Grupo_Profissional { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public bool? Deleted { get; set; } = false;

        /// <summary>
        /// DataRow index
        /// </summary>
        public bool? HasAccess { get; set; } = true;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Price { get; set; } = "1";

        /// <summary>
        /// DataRow index
        /// </summary>
        public int? Deficiency { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int? RemoveLunchHourWithoutMoviments { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Nib2 { get; set; } = string.Empty;
        /// <summary>
        /// Nib2 defaults to string.Empty, unlike Nib's literal default. A new instance therefore
        /// starts with no second value.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string Nib2Decrypt
        {
            get
            {
                return CryptorEngine.Decrypt(Nib2);
            }

            set
            {
                Nib2 = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Nib3 { get; set; } = string.Empty;
        /// <summary>
        /// Nib3Decrypt follows the same encode-on-write and decode-on-read pattern as Nib2Decrypt,
        /// over its own column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string Nib3Decrypt
        {
            get
            {
                return CryptorEngine.Decrypt(Nib3);
            }

            set
            {
                Nib3 = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Nib4 { get; set; } = string.Empty;
        /// <summary>
        /// Nib4Decrypt is the last of the four Nib columns. Each Nib column is encoded and decoded
        /// independently of the others.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string Nib4Decrypt
        {
            get
            {
                return CryptorEngine.Decrypt(Nib4);
            }

            set
            {
                Nib4 = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public bool? IgnoreHolidays { get; set; } = false;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string PublicFunctionJoinDate { get; set; } = string.Empty;
        /// <summary>
        /// PublicFunctionJoinDate is kept separately from JoinDate. Each has its own encoded string
        /// column and its own date companion.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime PublicFunctionJoinDateDecrypt
        {
            get
            {
                return SharedUtils.GetDateTime(CryptorEngine.Decrypt(PublicFunctionJoinDate), false);
            }

            set
            {
                // Uses the same second-precision pattern as the other date setters. A value
                // written here and read back drops its milliseconds.
                PublicFunctionJoinDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string ProfessionalSituation { get; set; } = string.Empty;
        /// <summary>
        /// ProfessionalSituation and NumberProfessionalSituation are separate encoded strings.
        /// Neither is computed from the other.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string ProfessionalSituationDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(ProfessionalSituation);
            }

            set
            {
                ProfessionalSituation = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string NumberProfessionalSituation { get; set; } = string.Empty;
        /// <summary>
        /// The number is handled as text, not parsed as an int as DependenceNumberDecrypt is.
        /// Leading zeros and separators are kept as written.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string NumberProfessionalSituationDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(NumberProfessionalSituation);
            }

            set
            {
                NumberProfessionalSituation = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public bool? IgnoreExtraHours { get; set; } = false;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int? TaskManagementDifferentValue { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int? TaskManagementIndexType { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public float? TaskManagementIndexValue { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string PaymentDate { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int TypeOfApproval { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int LunchAllowed { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int LunchEntryAllowed { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int DifferentPackageHoursConfigurations { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int DifferentParameters { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string Auxiliar { get; set; } = "-1";

        /// <summary>
        /// DataRow index
        /// </summary>
        public int VigilantNumber { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string DeviceNumber { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int AllowAllZones { get; set; } = 1;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int AllowAllTasks { get; set; } = 1;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string CompanyNumber { get; set; } = string.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid? IdCostCenter { get; set; } = Oids.idCostCenter;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string PharmaceuticalAssociationRegistrationNumber { get; set; } = string.Empty;
        /// <summary>
        /// The pharmaceutical association registration number and the professional card, declared
        /// below, are two independent encoded strings with separate companions.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string PharmaceuticalAssociationRegistrationNumberDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(PharmaceuticalAssociationRegistrationNumber);
            }

            set
            {
                PharmaceuticalAssociationRegistrationNumber = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string PharmaceuticalAssociationProfessionalCard { get; set; } = string.Empty;
        /// <summary>
        /// PharmaceuticalAssociationProfessionalCardDecrypt decodes on every read and writes back
        /// through Encrypt on every assignment, just like the registration number.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string PharmaceuticalAssociationProfessionalCardDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(PharmaceuticalAssociationProfessionalCard);
            }

            set
            {
                PharmaceuticalAssociationProfessionalCard = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string InsuranceType { get; set; } = string.Empty;
        /// <summary>
        /// InsuranceType is free text that is encoded without checks. This and the next three
        /// insurance companions are independent of each other.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string InsuranceTypeDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(InsuranceType);
            }

            set
            {
                InsuranceType = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string InsuranceCompany { get; set; } = string.Empty;
        /// <summary>
        /// InsuranceCompanyDecrypt is a plain string companion. Nothing ties it to CompanyName or
        /// any other company field in this class.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string InsuranceCompanyDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(InsuranceCompany);
            }

            set
            {
                InsuranceCompany = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string InsurancePolicy { get; set; } = string.Empty;
        /// <summary>
        /// The policy text is encoded as a whole. The database cannot compare or search a policy
        /// number in its readable form.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string InsurancePolicyDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(InsurancePolicy);
            }

            set
            {
                InsurancePolicy = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string InsuranceStartDate { get; set; } = string.Empty;
        /// <summary>
        /// The insurance start and end dates are separate encoded columns. Nothing in this class
        /// compares them, so an end date earlier than the start date is stored without complaint.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime InsuranceStartDateDecrypt
        {
            get
            {
                return SharedUtils.GetDateTime(CryptorEngine.Decrypt(InsuranceStartDate), false);
            }

            set
            {
                // Formats with the shared pattern before encoding. Example: a start time of
                // 09:15:00.400 is stored as text ending in 09:15:00.
                InsuranceStartDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string InsuranceEndDate { get; set; } = string.Empty;
        /// <summary>
        /// The companion is a non-nullable DateTime, so an open-ended insurance period has no null
        /// form here. Its absence shows only in the raw InsuranceEndDate string, which defaults to
        /// string.Empty.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime InsuranceEndDateDecrypt
        {
            get
            {
                return SharedUtils.GetDateTime(CryptorEngine.Decrypt(InsuranceEndDate), false);
            }

            set
            {
                InsuranceEndDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string CompanyName { get; set; } = string.Empty;
        /// <summary>
        /// CompanyNameDecrypt decodes the employee's CompanyName column. It is unrelated to
        /// InsuranceCompany.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string CompanyNameDecrypt
        {
            get
            {
                return CryptorEngine.Decrypt(CompanyName);
            }

            set
            {
                CompanyName = CryptorEngine.Encrypt(value);
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public string ExitDate { get; set; } = string.Empty;
        /// <summary>
        /// ExitDateDecrypt is also a non-nullable DateTime. Whether an exit date has been set can
        /// be seen only from the raw ExitDate, which starts as string.Empty.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime ExitDateDecrypt
        {
            get
            {
                return SharedUtils.GetDateTime(CryptorEngine.Decrypt(ExitDate), false);
            }

            set
            {
                // Writing an exit date here does not change Enable, OldEmployee or any other
                // status flag. Those columns must be set on their own.
                ExitDate = CryptorEngine.Encrypt(SharedUtils.DateTimeToString(value, "yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// DataRow index
        /// </summary>
        public DateTime? UpdatedAt { get; set; }

        /// <summary>
        /// DataRow index
        /// </summary>
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// DataRow index
        /// </summary>
        public bool GenerateRandomQrcode { get; set; }

        /// <summary>
        /// DataRow index
        /// </summary>
        public int? Showdata { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int? Imported { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public DateTime? RecicleDate { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// DataRow index
        /// </summary>
        public bool? Quadro { get; set; } = true;

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid? WorkCity { get; set; } = Oids.idCity;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int HoursPackage { get; set; } = 1;

        /// <summary>
        /// DataRow index
        /// </summary>
        public int MaritalStatus { get; set; } = 0;

        /// <summary>
        /// DataRow index
        /// </summary>
        public DateTime? CreatedAt { get; set; }
        = DateTime.Now;

        /// <summary>
        /// NotMapped keeps PhotoUrl out of the table. No member of this class ever fills it, so it
        /// holds only what callers assign in memory.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string PhotoUrl { get; set; } = string.Empty;

        /// <summary>
        /// existe login para este funcionario
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool IsConnected { get; set; } = false;

        /// <summary>
        /// Date of valinity
        /// </summary>
        public DateTime? A1 { get; set; } = DateTime.Parse("2100-01-01");

        /// <summary>
        /// Check if use different type extra hours
        /// </summary>
        public bool DifferentTypeExtraHours { get; set; } = false;

        /// <summary>
        /// Measure
        /// </summary>
        public string Measure { get; set; } = string.Empty;

        /// <summary>
        /// Measure Description
        /// </summary>
        public string MeasureDescription { get; set; } = string.Empty;

        /// <summary>
        /// HumanResourcesArea
        /// </summary>
        public string HumanResourcesArea { get; set; } = string.Empty;

        /// <summary>
        /// HumanResourcesArea Description
        /// </summary>
        public string HumanResourcesAreaDescription { get; set; } = string.Empty;

        /// <summary>
        /// HumanResourcesSubarea
        /// </summary>
        public string HumanResourcesSubarea { get; set; } = string.Empty;

        /// <summary>
        /// HumanResourcesArea Description
        /// </summary>
        public string HumanResourcesSubareaDescription { get; set; } = string.Empty;

        /// <summary>
        /// EmployeeGroup
        /// </summary>
        public string EmployeeGroup { get; set; } = string.Empty;

        /// <summary>
        /// EmployeeGroup Description
        /// </summary>
        public string EmployeeGroupDescription { get; set; } = string.Empty;

        /// <summary>
        /// EmployeeSubgroup
        /// </summary>
        public string EmployeeSubgroup { get; set; } = string.Empty;

        /// <summary>
        /// EmployeeSubgroup Description
        /// </summary>
        public string EmployeeSubgroupDescription { get; set; } = string.Empty;

        /// <summary>
        /// ProcessingArea
        /// </summary>
        public string ProcessingArea { get; set; } = string.Empty;

        /// <summary>
        /// ProcessingArea Description
        /// </summary>
        public string ProcessingAreaDescription { get; set; } = string.Empty;

        /// <summary>
        /// Position
        /// </summary>
        public string Position { get; set; } = string.Empty;

        /// <summary>
        /// Position Description
        /// </summary>
        public string PositionDescription { get; set; } = string.Empty;

        /// <summary>
        /// Profession
        /// </summary>
        public string Profession { get; set; } = string.Empty;

        /// <summary>
        /// Profession Description
        /// </summary>
        public string ProfessionDescription { get; set; } = string.Empty;

        /// <summary>
        /// Is employee dislocated?
        /// </summary>
        public bool Dislocated { get; set; } = false;

        /// <summary>
        /// Is employee pensioner?
        /// </summary>
        public bool IsPensioner { get; set; } = false;

        /// <summary>
        /// Is employee deceased?
        /// </summary>
        public bool IsDeceased { get; set; } = false;

        /// <summary>
        /// Bool to check if use all documents types
        /// </summary>
        public bool AllowAllDocumentsType { get; set; } = true;

        /// <summary>
        /// Is employee cost center fixed?
        /// </summary>
        public bool FixedCostCenter { get; set; } = true;

        /// <summary>
        /// Generic constructor. To be used whenever we cant, in almost 
        /// all cases, instantiate an element without any paramters passed.
        /// If a value is set in the declaration, this wont overwrite.
        /// </summary>
        public EmployeeDto() { }
    }
}
