/*
 * Carries a device's full configuration for create or edit requests: naming and location,
 * Ethernet, serial and GPRS connection values, import switches, timing values and Guid references.
 * The Id is the nullable Guid from EntityDto, but idCardType, idCostCenter and integrationDevice
 * are non-nullable Guids. An omitted value for one of these still binds to a default instead of
 * being reported missing.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditDevicesDto : EntityDto<Guid?>
    {
    /// <summary>
    /// name, location and serialNumber are the only string fields here that Required rejects when
    /// null, empty or whitespace-only.
    /// </summary>
    [Required]
    public string name { get; set; }

    [Required]
    public string location { get; set; }

    /// <summary>
    /// For bool and int fields Required has nothing to reject, because an omitted value takes the
    /// type's default, false or 0, and that default passes.
    /// </summary>
    [Required]
    public bool ethernet { get; set; }

    [Required]
    public int password { get; set; }

    /// <summary>
    /// ipAddress, port, portNumber and baundRate are nullable and carry no attributes, so no
    /// attribute ties them to the ethernet or GPRS flags.
    /// </summary>
    public string ipAddress { get; set; }

    public Nullable<int> port { get; set; }

    public Nullable<int> portNumber { get; set; }

    public Nullable<int> baundRate { get; set; }

    [Required]
    public bool enable { get; set; }

    [Required]
    public int number { get; set; }

    [Required]
    public bool isGPRS { get; set; }

    [Required]
    public int gprsPort { get; set; }

    [Required]
    public bool importFingerPrints { get; set; }

    [Required]
    public int timerInterval { get; set; }

    [Required]
    public string serialNumber { get; set; }

    public string code { get; set; }

    public Nullable<int> enrollNumber { get; set; }

    public Nullable<int> versionFingerPrint { get; set; }

    public Nullable<int> deviceTimeZone { get; set; }

    public string communicationLogin { get; set; }

    public string communicationPassword { get; set; }

    public bool importFaces { get; set; }

    public string adress { get; set; }

    public Nullable<int> interval { get; set; }

    public Nullable<int> attenuator { get; set; }

    public bool bufferMode { get; set; }

    public Nullable<int> releaseTime { get; set; }

    public System.Guid idCardType { get; set; }

    public bool processMoviment { get; set; }

    public bool button { get; set; }

    public bool controlParkingLot { get; set; }

    public bool manualClosing { get; set; }

    public Nullable<int> timeOpen { get; set; }

    public Nullable<int> anvizMode { get; set; }

    public Nullable<int> supremaMode { get; set; }

    public bool isTimeDevice { get; set; }

    public bool isAccessDevice { get; set; }

    public bool isAdms { get; set; }

    public Nullable<double> entryValue { get; set; }

    public bool importPalm { get; set; }

    public bool deleteMovimentsAfterImport { get; set; }

    public Nullable<System.DateTime> lastCommunication { get; set; }

    public Nullable<int> antipassback { get; set; }

    public Nullable<int> inbioEventTrigger { get; set; }

    public System.Guid idCostCenter { get; set; }

    public bool isIntegrated { get; set; }

    public bool needCardConversion { get; set; }

    public bool needSentTwoCards { get; set; }

    public Nullable<int> numberToAddTwoCards { get; set; }

    public System.Guid integrationDevice { get; set; }

    public Nullable<System.Guid> type { get; set; }
    }
}
