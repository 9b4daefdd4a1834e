using System;

namespace track.Dtos
{
    /// <summary>
    /// Access schedule, active from start to stop. Nothing here checks that start comes before
    /// stop.
    /// </summary>
    public class AccessSchedulesDto
    {
        /// <summary>
        /// Codigo do horario.
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// Nome do horario.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Descrição do horario.
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// Ativo.
        /// </summary>
        public bool enable { get; set; }

        /// <summary>
        /// Enviar para o dispositivo.
        /// </summary>
        public bool sendToDevice { get; set; }


        /// <summary>
        /// Data início
        /// </summary>
        public DateTime start { get; set; }

        /// <summary>
        /// Data fim
        /// </summary>
        public DateTime stop { get; set; }

        /// <summary>
        /// Id uses PascalCase while the other members use camelCase, so exact-case JSON binding
        /// must map both styles.
        /// </summary>
        public Guid Id { get; set; }
    }
}
