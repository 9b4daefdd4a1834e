/*
 * Holds the settings and state of one device row as a mutable object. The class is tagged with the
 * table name "Devices", and IdDevices carries the key attribute. Most properties start from fixed
 * defaults or from values read from Oids and SharedUtils when the object is built. Properties in
 * the NotMapped region hold view state such as an image, state text, colour and selection. Only
 * IsSelected raises PropertyChanged, so a bound view is notified of selection changes but of no
 * other property change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Names the table explicitly as "Devices", which differs from the class name DeviceDto.
    /// </summary>
    [TableName("Devices")]

    public class DeviceDto : INotifyPropertyChanged
    {
        /// <summary>
        /// The key gets a fresh Guid at construction, so each new instance has its own identity
        /// before any value is assigned; a later assignment through the setter replaces it.
        /// </summary>
        [Key]
        public Guid IdDevices { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public bool Ethernet { get; set; } = true;
        public int Password { get; set; } = 0;
        public string IpAddress { get; set; } = string.Empty;
        public int Port { get; set; } = 0;
        public int PortNumber { get; set; } = 0;
        public int BaundRate { get; set; } = 0;
        public Guid Type { get; set; } = Guid.Empty;
        public bool Enable { get; set; } = false;
        /// <summary>
        /// Number, TimerInterval, Interval, Attenuator and InbioEventTrigger default to -1, unlike
        /// the other int settings here, which start at 0 or a fixed positive value.
        /// </summary>
        public int Number { get; set; } = -1;
        public bool IsGPRS { get; set; } = false;
        public int GprsPort { get; set; } = 4368;
        public bool ImportFingerPrints { get; set; } = false;
        public int TimerInterval { get; set; } = -1;
        public string SerialNumber { get; set; } = string.Empty;
        /// <summary>
        /// Code starts as a single space rather than an empty string like the other text settings,
        /// so an emptiness check on a new instance sees a non-empty value.
        /// </summary>
        public string Code { get; set; } = " ";
        public int EnrollNumber { get; set; } = 0;
        public int VersionFingerPrint { get; set; } = 10;
        public int DeviceTimeZone { get; set; } = 99;
        public string CommunicationLogin { get; set; } = string.Empty;
        public string CommunicationPassword { get; set; } = string.Empty;
        public bool ImportFaces { get; set; } = false;
        public string Adress { get; set; } = string.Empty;
        public int Interval { get; set; } = -1;
        public int Attenuator { get; set; } = -1;
        public bool BufferMode { get; set; } = false;
        public int ReleaseTime { get; set; } = 0;
        public Guid IdCardType { get; set; } = Oids.idCardTypeEight;
        public bool ProcessMoviment { get; set; } = true;
        public bool Button { get; set; } = false;
        public bool ControlParkingLot { get; set; } = false;
        public bool ManualClosing { get; set; } = false;
        public int TimeOpen { get; set; } = 3900;
        public int AppId { get; set; } = 14;
        public int NodeId { get; set; } = 1;
        public int AnvizMode { get; set; } = 0;
        public int SupremaMode { get; set; } = 0;
        /// <summary>
        /// A new device counts as both a time device and an access device until one of the two
        /// flags is cleared.
        /// </summary>
        public bool IsTimeDevice { get; set; } = true;
        public bool IsAccessDevice { get; set; } = true;
        public bool IsAdms { get; set; } = false;
        public double EntryValue { get; set; } = 0;
        public bool ImportPalm { get; set; } = false;
        public bool DeleteMovimentsAfterImport { get; set; } = false;
        /// <summary>
        /// LastCommunication and LastEmailSend are nullable but start from the SharedUtils minimum
        /// date instead of null, while UpdatedAt and DeletedAt have no initializer and start as
        /// null.
        /// </summary>
        public DateTime? LastCommunication { get; set; } = SharedUtils.GetMinimunDate();
        public int Antipassback { get; set; } = 0;
        public int InbioEventTrigger { get; set; } = -1;
        public Guid IdCostCenter { get; set; } = Oids.idCostCenter;
        public bool IsIntegrated { get; set; } = false;
        public bool NeedCardConversion { get; set; } = false;
        public bool NeedSentTwoCards { get; set; } = false;
        public int NumberToAddTwoCards { get; set; } = 0;
        public Guid IntegrationDevice { get; set; } = Oids.idDevices;
        public DateTime? LastEmailSend { get; set; } = SharedUtils.GetMinimunDate();
        public string PushVersion { get; set; } = string.Empty;
        public Guid? IdDevicesTypeModel { get; set; }
        public Guid? IdDevicesTypeBrand { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public bool AllMovsTimeAndAccess { get; set; } = false;
        public bool UseGroups { get; set; } = true;
        public int AddHoursInDaylightSavings { get; set; } = 0;
        public Guid IdMovimentsDirection { get; set; } = Oids.idMovimentsDirectionEntryExit;
        public string MultiBioData { get; set; } = string.Empty;
        public string MultiBioPhoto { get; set; } = string.Empty;
        public string MultiBioVersion { get; set; } = string.Empty;
        public int LedPanelWindows { get; set; } = 0;
        public int LedPanelWidth { get; set; } = 0;
        public int LedPanelHeight { get; set; } = 0;
        /// <summary>
        /// DefaultTimeZones is nullable yet starts at Guid.Empty, so a new instance holds an empty
        /// Guid rather than null, and a check for null alone does not catch the unset default.
        /// </summary>
        public Guid? DefaultTimeZones { get; set; } = Guid.Empty;
        public string SupremaDoorName { get; set; } = string.Empty;
        public int SupremaDoorRelay { get; set; } = 0;
        public int SupremaDoorOpenTime { get; set; } = 3;
        public bool SupremaUseFullAccess { get; set; } = false;
        public bool SupremaUseServerMatching { get; set; } = false;
        public int SupremaAuthTimeout { get; set; } = 10;
        public string SupremaAuthMode { get; set; } = string.Empty;
        public int ValueAddInSummerTime { get; set; } = 0;
        public int TimezonePushDevices { get; set; } = 0;
        public string TemplateStatic { get; set; } = string.Empty;
        public string TemplateDynamic { get; set; } = string.Empty;
        public bool OnlyOperationsNotCompleted { get; set; } = false;
        public int NumberLinesPerPageTemplateDynamic { get; set; } = 0;
        public int SecondsLinesSwitchTemplateDynamic { get; set; } = 0;
        public string LedPanelTextColor { get; set; } = "White";
        public int LedPanelFont { get; set; } = 12;
        public string DescriptionOfHtml { get; set; } = string.Empty;
        public bool TimeAndAccessMovementDefinedInDevice { get; set; } = false;
        public bool ExclusiveTaskDevice { get; set; } = false;
        public int SecondsToIgnoreMovementsFromIntegrationDevice { get; set; } = 0;
        public bool UseHttps { get; set; } = false;
        public int SupremaExitButtonPort { get; set; } = 0;
        public int SupremaExitButtonSwitchType { get; set; } = 0;


        #region NotMapped
        /// <summary>
        /// NotMapped, from the DataAnnotations schema namespace, excludes these members from
        /// mapping, so they live only in memory alongside the stored settings.
        /// </summary>
        [NotMapped]
        public Uri Image { get; set; }
        [NotMapped]
        public string State { get; set; }
        [NotMapped]
        public string SelectedColor { get; set; }
        [NotMapped]
        private bool _isSelected=false;
        [NotMapped]
        public bool IsSelected
        {
            get { return _isSelected; }
            // The setter compares first, so assigning the current value raises no event. The field
            // is written before the notification, so a handler that reads IsSelected sees the new
            // value.
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }
        #endregion

  #region FleetIntegration

        /// <summary>
        /// Fleet integration starts inactive, with empty strings for the URL, username, password
        /// and IMEI.
        /// </summary>
        public bool FleetActive { get; set; } = false;
        public string FleetURL { get; set; } = string.Empty;
        public string FleetUsername { get; set; } = string.Empty;
        public string FleetPassword { get; set; } = string.Empty;
        public string FleetImei { get; set; } = string.Empty;
        #endregion FleetIntegration

        #region New 20090 Suprema
        public int SupremaTimezone { get; set; } = 0;
        public bool SupremaSyncTime { get; set; } = true;
        public bool SupremaUserEx { get; set; } = false;
        #endregion New 20090 Suprema
        public Guid IdCostCenterAffectation { get; set; } = Oids.idCostCenter; // Cc afeto horas
        /// <summary>
        /// CreatedAt takes the local DateTime.Now at the moment the object is constructed, not when
        /// it is stored, and a loaded value assigned later replaces it.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name. The null-conditional call skips the
        /// invoke when no handler is subscribed, and being protected virtual lets a subclass
        /// override how notifications are raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
