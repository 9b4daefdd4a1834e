/*
 * Carries user create-or-edit input; data annotations cap text lengths, the two username fields
 * must be present, and the other text fields may be null.
 */
using Abp.Application.Services.Dto;
using System;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditUsersDto : EntityDto<Guid?>
    {

        [StringLength(500, MinimumLength = 0)]
        public string name { get; set; }

        [StringLength(500, MinimumLength = 0)]
        public string email { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only text even though MinimumLength is 0, so
        /// a valid username has 1 to 100 characters.
        /// </summary>
        [Required]
        [StringLength(100, MinimumLength = 0)]
        public string username { get; set; }

        [Required]
        [StringLength(100, MinimumLength = 0)]
        public string usernameAD { get; set; }

        [StringLength(500, MinimumLength = 0)]
        public string password { get; set; }

        /// <summary>
        /// A bool always has a value, so an omitted active arrives as false and still satisfies
        /// Required.
        /// </summary>
        [Required]
        public bool active { get; set; }

        [StringLength(500, MinimumLength = 0)]
        public string phone { get; set; }


        public Guid idEmployees { get; set; }


        public bool automaticApproval { get; set; }


        public bool changePasswordNextLogin { get; set; }


        public int? adminApproval { get; set; }


    }
}
