/*
 * Holds one employee's automatic movement rule: a time, a date span, and active and repeat flags
 * with a list of repeat days. DaysToRepeatString rebuilds readable weekday names from DaysToRepeat
 * on every read and stores nothing itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeesAutomaticInsOuts")]
public class EmployeeAutomaticInOutDto
{
    [Key]
    public Guid IdEmployeesAutomaticInsOuts { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;

    public int AccordingToSchedule { get; set; } = 0;

    public Guid MovimentType { get; set; } = Guid.Empty;

    public string Time { get; set; } = string.Empty;

    public DateTime BeginDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public int Active { get; set; } = 0;

    public int Repeat { get; set; } = 0;

    public string DaysToRepeat { get; set; } = string.Empty;

    /// <summary>
    /// NotMapped keeps this computed, setter-less value out of column mapping, because it depends
    /// only on DaysToRepeat.
    /// </summary>
    [NotMapped]
    public string DaysToRepeatString { 
        get
        {
            // Each digit from 1 to 7 becomes a weekday name, starting with Sunday, and separators
            // pass through unchanged, so "1,7" becomes "Domingo,Sábado". The inserted names
            // contain no digits, so later Replace calls cannot rewrite earlier output. Digits 0, 8
            // and 9 are left as they are.
            return DaysToRepeat
                .Replace("1","Domingo")
                .Replace("2","Seguda-feira")
                .Replace("3","Terça-feira")
                .Replace("4","Quarta-feira")
                .Replace("5","Quinta-feira")
                .Replace("6","Sexta-feira")
                .Replace("7","Sábado");
        }
    }

    public DateTime LastRun { get; set; } = SharedUtils.GetMinimunDate();

    public bool OnlyAddIfHaveMovements { get; set; } = false;

    /// <summary>
    /// Unlike the other dates in this record, this default is the literal 1 January 2000 rather
    /// than SharedUtils.GetMinimunDate().
    /// </summary>
    public DateTime RandomTime { get; set; } = new DateTime(2000, 1, 1);

    public bool AddEntryExitMovements { get; set; } = false;

    public bool AddBreakMovements { get; set; } = false;

    /// <summary>
    /// CreatedAt takes local DateTime.Now when the instance is constructed, while UpdatedAt and
    /// DeletedAt start null.
    /// </summary>
    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
