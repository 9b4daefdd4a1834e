/*
 * Three fixed lookup tables, each a list of integer codes paired with Portuguese display labels.
 * Each class marks its code property with [Key] and defaults it to 1, which is the first entry of
 * its list, so a new instance already matches a valid row. The static GetData builders share no
 * state and return a new list on every call.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    public class ContingentCalcValuesDto
    {
        [Key]
        public int CalcValues { get; set; } = 1;
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Builds a new list per call with codes 1 to 6 in ascending order, so a caller may change
        /// it without affecting later calls. A code outside 1–6 has no matching entry.
        /// </summary>
        public static List<ContingentCalcValuesDto> GetData()
        {
            return new List<ContingentCalcValuesDto>() {
                 new ContingentCalcValuesDto(){ CalcValues = 1, Name = "Fixo", },
                 new ContingentCalcValuesDto(){ CalcValues = 2, Name = "Horas extra ao Domingo", },
                 new ContingentCalcValuesDto(){ CalcValues = 3, Name = "Horas extra em dias uteis e feriados", },
                 new ContingentCalcValuesDto(){ CalcValues = 4, Name = "Horas extra", },
                 new ContingentCalcValuesDto(){ CalcValues = 5, Name = "Saldo flexível", },
                 new ContingentCalcValuesDto(){ CalcValues = 6, Name = "Pausa de deslocação", },
            };
        }
    }

    public class ContingentDaysOrHoursDto
    {
        [Key]
        public int DaysOrHours { get; set; } = 1;
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Only two codes exist, 1 and 2, and the list is rebuilt on each call.
        /// </summary>
        public static List<ContingentDaysOrHoursDto> GetData()
        {
            return new List<ContingentDaysOrHoursDto>() {
                 new ContingentDaysOrHoursDto(){ DaysOrHours = 1, Name = "Dias", },
                 new ContingentDaysOrHoursDto(){ DaysOrHours = 2, Name = "Horas", },
            };
        }
    }

    public class ContingentPeriodDto
    {
        [Key]
        public int Period { get; set; } = 1;
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Codes run 1 to 7 in ascending order, and the list is rebuilt on each call like the other
        /// lookups.
        /// </summary>
        public static List<ContingentPeriodDto> GetData()
        {
            return new List<ContingentPeriodDto>() {
                 new ContingentPeriodDto(){ Period = 1, Name = "Mensal", },
                 new ContingentPeriodDto(){ Period = 2, Name = "Bimestral", },
                 new ContingentPeriodDto(){ Period = 3, Name = "Trimestral", },
                 new ContingentPeriodDto(){ Period = 4, Name = "Semestral", },
                 new ContingentPeriodDto(){ Period = 5, Name = "Anual", },
                 new ContingentPeriodDto(){ Period = 6, Name = "Ano civil", },
                 new ContingentPeriodDto(){ Period = 7, Name = "Sem limite", },
            };
        }
    }
}
