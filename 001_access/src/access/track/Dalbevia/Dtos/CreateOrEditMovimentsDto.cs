/*
 * Describes one recorded moviment for create or edit requests: when it happened, its source
 * device, classification and justification data, approval flags, optional coordinates, and
 * optional links to an employee, user, door, type and direction. None of the value-type fields
 * carries Required. The date is held both as date and as day, month and year, with no check that
 * they match.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditMovimentsDto : EntityDto<Guid?>
    {
    public int day { get; set; }
    
    public int month { get; set; }
    
    public int year { get; set; }
    
    public System.DateTime date { get; set; }
    
    /// <summary>
    /// device and idUserJust are non-nullable Guids, so an omitted value binds to a default instead
    /// of being reported missing.
    /// </summary>
    public System.Guid device { get; set; }
    
    [StringLength(50, MinimumLength = 0)]
    public string photo { get; set; }
    
    public bool ignored { get; set; }
    
    public bool manualyClassified { get; set; }
    
    [StringLength(75, MinimumLength = 0)]
    public string justification { get; set; }
    
    public int workCode { get; set; }
    
    public int aprovmentLevel { get; set; }
    
    public System.Guid idUserJust { get; set; }
    
    [StringLength(50, MinimumLength = 0)]
    public string justificationObs { get; set; }
    
    public Nullable<System.DateTime> dateAdd { get; set; }
    
    public Nullable<int> insertType { get; set; }
    
    /// <summary>
    /// latitude and longitude are nullable independently, and nothing requires both to be set
    /// together.
    /// </summary>
    public Nullable<double> latitude { get; set; }
    
    public Nullable<double> longitude { get; set; }
    
    public Nullable<int> automaticInOut { get; set; }
    
    public bool approved { get; set; }
    
    [StringLength(250, MinimumLength = 0)]
    public string infoString { get; set; }
    
    public bool isTimeMoviment { get; set; }
    
    public bool isAccessMoviment { get; set; }
    
    public bool approvedBySuperior { get; set; }
    
    public Nullable<int> eventType { get; set; }
    
    public Nullable<System.Guid> idEmployee { get; set; }
    
    public Nullable<System.Guid> idUser { get; set; }
    
    public Nullable<System.Guid> idDoors { get; set; }
    
    public Nullable<System.Guid> idMovimentsType { get; set; }
    
    public Nullable<System.Guid> idMovimentsDirection { get; set; }

    }
}
