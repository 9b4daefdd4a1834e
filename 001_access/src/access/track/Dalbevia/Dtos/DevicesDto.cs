/*
 * Carries a device's connection, behaviour and integration settings as a Guid-keyed transfer
 * object with no validation attributes, so any value a caller sets passes through unchecked here.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class DevicesDto : EntityDto<Guid>
    {
        public string name { get; set; }

        public string path { get; set; }

        public string location { get; set; }

        public bool ethernet { get; set; }

        /// <summary>
        /// Held as int, so unlike communicationPassword it cannot carry letters, and it defaults to
        /// 0 when omitted.
        /// </summary>
        public int password { get; set; }

        public string ipAddress { get; set; }

        /// <summary>
        /// port and portNumber are separate nullable values; this type sets no link between them.
        /// </summary>
        public int? port { get; set; }

        public int? portNumber { get; set; }

        public int? baundRate { get; set; }

        public bool enable { get; set; }

        public int number { get; set; }

        public bool isGPRS { get; set; }

        public int gprsPort { get; set; }

        public bool importFingerPrints { get; set; }

        public int timerInterval { get; set; }

        public string serialNumber { get; set; }

        public string code { get; set; }

        public int? enrollNumber { get; set; }

        public int? versionFingerPrint { get; set; }

        public int? deviceTimeZone { get; set; }

        public string communicationLogin { get; set; }

        public string communicationPassword { get; set; }

        public bool importFaces { get; set; }

        public string adress { get; set; }

        public int? interval { get; set; }

        public int? attenuator { get; set; }

        public bool bufferMode { get; set; }

        public int? releaseTime { get; set; }

        /// <summary>
        /// Non-nullable, so an omitted card type binds as Guid.Empty rather than null; idCostCenter
        /// and integrationDevice behave the same.
        /// </summary>
        public Guid idCardType { get; set; }

        public bool processMoviment { get; set; }

        public bool button { get; set; }

        public bool controlParkingLot { get; set; }

        public bool manualClosing { get; set; }

        public int? timeOpen { get; set; }

        public int? anvizMode { get; set; }

        public int? supremaMode { get; set; }

        public bool isTimeDevice { get; set; }

        public bool isAccessDevice { get; set; }

        public bool isAdms { get; set; }

        /// <summary>
        /// Nullable double, so a missing entry value stays null instead of 0.
        /// </summary>
        public double? entryValue { get; set; }

        public bool importPalm { get; set; }

        public bool deleteMovimentsAfterImport { get; set; }

        /// <summary>
        /// Nullable, so a device with no recorded communication has null here.
        /// </summary>
        public DateTime? lastCommunication { get; set; }

        public int? antipassback { get; set; }

        public int? inbioEventTrigger { get; set; }

        public Guid idCostCenter { get; set; }

        public bool isIntegrated { get; set; }

        public bool needCardConversion { get; set; }

        public bool needSentTwoCards { get; set; }

        public int? numberToAddTwoCards { get; set; }

        public Guid integrationDevice { get; set; }

        /// <summary>
        /// Nullable Guid, unlike idCardType, so a device type may be left unset.
        /// </summary>
        public Guid? type { get; set; }

    }
}
