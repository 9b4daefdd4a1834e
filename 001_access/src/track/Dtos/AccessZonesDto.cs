using System;
using System.Collections.Generic;

namespace track.Dtos
{
    /// <summary>
    /// Access zone that links visitor groups to devices between start and stop.
    /// </summary>
    public class AccessZonesDto
    {
        /// <summary>
        /// Codigo da zona.
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// Nome da zona.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Descrição da zona.
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// Ativo.
        /// </summary>
        public bool enable { get; set; }

        /// <summary>
        /// Enviar para o dispositivo.
        /// </summary>
        public bool sync { get; set; }

        /// <summary>
        /// Grupos atribuídos a zona.
        /// </summary>
        public List<string> idEmpVisGroupList { get; set; }
        
        /// <summary>
        /// Dispositivos atribuídos a zona.
        /// </summary>
        public List<string> idDevicesList { get; set; }

        /// <summary>
        /// Data início de eficácia da zona.
        /// </summary>
        public DateTime start { get; set; }

        /// <summary>
        /// Data fim de eficácia da zona.
        /// </summary>
        public DateTime stop { get; set; }

        /// <summary>
        /// Tipo de zona.
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// Número de portas na bio.
        /// </summary>
        public int doorsInBio { get; set; }

        public Guid Id { get; set; }
    }
}
