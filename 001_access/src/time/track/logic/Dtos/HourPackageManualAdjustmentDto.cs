/*
 * Stores a manual adjustment to an employee's hour balance for a month and year as an int count of
 * minutes. BalanceHoursFormat reads and writes it as a signed hours:minutes string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("HoursPackageManualAdjustments")]
    public class HourPackageManualAdjustmentDto
    {
        [Key]
        public Guid IdHoursPackageManualAdjustments { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public int Balance { get; set; } = 0;
        public int Month { get; set; } = 0;
        public int Year { get; set; } = 0;
        /// <summary>
        /// Not persisted. It reads and writes Balance directly, so setting it replaces the stored
        /// minutes.
        /// </summary>
        [NotMapped]
        public string BalanceHoursFormat
        {
            get
            {
                // Balance is already whole minutes, so unlike HourPackageDto no rounding step is
                // needed.
                int balance = Balance;
                bool isNegative = balance < 0;

                // Negating first keeps / and % non-negative. For example, -75 becomes 75, which is
                // 1 hour and 15 minutes, returned as "-01:15".
                if (isNegative)
                    balance = -balance;

                int hours = balance / 60;
                int minutes = balance % 60;

                string formattedTime = $"{hours:D2}:{minutes:D2}";
                return isNegative ? $"-{formattedTime}" : formattedTime;
            }
            set
            {
                // Blank or null input sets the balance to zero.
                if (string.IsNullOrWhiteSpace(value))
                {
                    Balance = 0;
                    return;
                }

                bool isNegative = value.StartsWith("-");
                string timeString = isNegative ? value.Substring(1) : value;

                // Divide o tempo em componentes
                string[] parts = timeString.Split(':');

                // Only exactly two integer parts are accepted; any other input keeps the previous
                // Balance. For example, "2:05" stores 125.
                if (parts.Length == 2 && int.TryParse(parts[0], out int hours) && int.TryParse(parts[1], out int minutes))
                {
                    Balance = hours * 60 + minutes;
                    if (isNegative)
                        Balance = -Balance; // Mantém sinal negativo, se necessário
                }
            }
        }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
