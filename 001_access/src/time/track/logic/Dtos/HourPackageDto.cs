/*
 * Stores an employee's hour balance for a month and year as a float count of minutes. It exposes
 * the balance as a signed hours:minutes string that can be read and also parsed back into Balance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("HoursPackage")]
    public class HourPackageDto
    {
        [Key]
        public Guid IdHoursPackage { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Guid.Empty;
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public int Month { get; set; } = 0;
        public int Year { get; set; } = 0;
        public float Balance { get; set; } = 0;
        /// <summary>
        /// Not persisted. It reads and writes Balance, so assigning this string changes the stored
        /// minutes.
        /// </summary>
        [NotMapped]
        public string BalanceHoursFormat
        {
            get
            {
                // Rounds to whole minutes with Math.Round, which rounds halves to even. For
                // example, -125.4 becomes -125, which gives 2 hours and 5 minutes and the text
                // "-02:05".
                int balance = (int)Math.Round(Balance);
                bool isNegative = balance < 0;

                // The sign is removed before dividing so that / and % both yield non-negative
                // parts; it is added back only as a leading minus.
                if (isNegative)
                    balance = -balance;

                int hours = balance / 60;
                int minutes = balance % 60;

                // D2 pads to at least two digits but doesn't cap the width, so 6000 minutes shows
                // as "100:00".
                string formattedTime = $"{hours:D2}:{minutes:D2}";
                return isNegative ? $"-{formattedTime}" : formattedTime;
            }
            set
            {
                // Null, empty or whitespace input resets the balance to zero.
                if (string.IsNullOrWhiteSpace(value))
                {
                    Balance = 0;
                    return;
                }

                bool isNegative = value.StartsWith("-");
                string timeString = isNegative ? value.Substring(1) : value;

                // Divide o tempo em componentes
                string[] parts = timeString.Split(':');
                // Input that isn't exactly two integer parts, such as "1:30:00" or "abc", leaves
                // Balance unchanged. For example, "-1:30" stores -90.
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
