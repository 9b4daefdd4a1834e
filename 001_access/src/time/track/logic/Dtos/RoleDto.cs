using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// User role with its data-visibility setting.
    /// </summary>
    [TableName("Roles")] // Define el nombre de la tabla en la base de datos.
    public class RoleDto
    {
        [Key]
        public Guid IdRoles { get; set; } = Guid.NewGuid(); // Identificador único del rol.
        public string Name { get; set; } = string.Empty; // Nombre del rol.
        public string Description { get; set; } = string.Empty; // Descripción del rol.
        public bool System { get; set; } = false; // Indica si el rol pertenece al sistema (rol)
        /// <summary>
        /// TimeRole, AccessRole and OnlyIsData are int columns. OnlyIsData also accepts -1, which
        /// OnlyIsDataBool treats specially.
        /// </summary>
        public int TimeRole { get; set; } = 1;
        public int AccessRole { get; set; } = 0;
        public int OnlyIsData { get; set; } = 1;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// Computed on every read and never stored.
        /// </summary>
        [NotMapped]
        public bool OnlyIsDataBool {
            get {
                // When OnlyIsData is -1, the answer comes from the role's identity. Only the two
                // employee roles in Oids yield true.
                if (OnlyIsData == -1)
                {
                    return IdRoles == Oids.idRolesEmployee || IdRoles == Oids.idRolesEmployeeMarketing;
                }
                else
                {
                    // Any other value goes through SharedUtils.GetBool, with true as the fallback
                    // argument.
                    return SharedUtils.GetBool(OnlyIsData, true);
                }
            }
        }


        /// <summary>
        /// IsAdmin defaults to true and is not persisted, so every loaded role reports admin until
        /// code sets it otherwise.
        /// </summary>
        [NotMapped] // No se mapea a la base de datos.
        public bool IsAdmin { get; set; } = true;

        [NotMapped]
        public bool IsNew { get; set; } = false;
    }
}
