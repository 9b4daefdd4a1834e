using System;
using System.Collections.Generic;

namespace track.Dtos
{
    /// <summary>
    /// Weekly access time zone with one list of time strings per weekday, plus holiday. The format
    /// of each entry is set by the code that parses it.
    /// </summary>
    public class AccessTimeZonesDto
    {
        /// <summary>
        /// Código da zona horária.
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// Nome da zona horária.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Ativo.
        /// </summary>
        public bool enable { get; set; }

        /// <summary>
        /// Enviar para o dispositivo.
        /// </summary>
        public bool sendToDevice { get; set; }

        /// <summary>
        /// Horário segunda-feira.
        /// </summary>
        public List<string> monday { get; set; }

        /// <summary>
        /// Horário terça-feira.
        /// </summary>
        public List<string> tuesday { get; set; }

        /// <summary>
        /// Horário quarta-feira.
        /// </summary>
        public List<string> wednesday { get; set; }

        /// <summary>
        /// Horário quinta-feira.
        /// </summary>
        public List<string> thursday { get; set; }

        /// <summary>
        /// Horário sexta-feira.
        /// </summary>
        public List<string> friday { get; set; }

        /// <summary>
        /// Horário sábado.
        /// </summary>
        public List<string> saturday { get; set; }

        /// <summary>
        /// Horário domingo.
        /// </summary>
        public List<string> sunday { get; set; }

        /// <summary>
        /// Horário feriado.
        /// </summary>
        public List<string> holiday { get; set; }

        /// <summary>
        /// PascalCase, like Id in the other access DTOs.
        /// </summary>
        public Guid Id { get; set; }
    }
}
