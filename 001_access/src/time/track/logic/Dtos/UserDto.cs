/*
 * Holds one user record. Properties without [NotMapped] are stored columns keyed by IdUsers. The
 * [NotMapped] ones carry values that live only on the object, such as tokens, their expiry, portal
 * links and display options. The class has no methods, so callers fill and read the properties
 * directly. The only initializers are CreatedAt and IsNew.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Users")]
    public class UserDto
    {
        /// <summary>
        /// The key has no initializer, so a new UserDto starts with Guid.Empty here, unlike the
        /// link DTOs whose keys get Guid.NewGuid(); callers must assign it.
        /// </summary>
        [Key] public Guid IdUsers { get; set; }
        public string? Name { get; set; }
        public string? Email { get; set; }
        public string? Username { get; set; }
        public string? UsernameAD { get; set; }
        public string? Password { get; set; }
        public bool Active { get; set; }
        public string? Phone { get; set; }
        public Guid IdEmployees { get; set; }
        public bool AutomaticApproval { get; set; }
        public bool ChangePasswordNextLogin { get; set; }
        /// <summary>
        /// AdminApproval is a stored int while AdminApprovalBool below is an unmapped bool; nothing
        /// in this class converts one into the other, so code that sets one must update the other
        /// itself.
        /// </summary>
        public int AdminApproval { get; set; }
        public bool Need2FA { get; set; }
        public bool AllReasonsAvailable { get; set; }
        public bool AllScalesAvailable { get; set; }
        public bool AllSectorsAvailable { get; set; }
        public bool AllowCloseTasks { get; set; }
        public bool ShowAllTasks { get; set; }
        public bool ShowAllSectorOnSectorsAddMovements { get; set; }
        public bool NotAppearOnSectorsAddMovements { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        /// <summary>
        /// Read from the local clock when the object is constructed, so an instance filled from an
        /// existing row holds the construction time until the stored value is assigned over it.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        [NotMapped]
        public bool AdminApprovalBool { get; set; }
        [NotMapped]
        public bool IsNew { get; set; } = false;
        [NotMapped]
        public string? RefreshToken { get; set; }
        [NotMapped]
        public string? AccessToken { get; set; }
        [NotMapped]
        public int ExpireInSeconds { get; set; }
        [NotMapped]
        public string? Client { get; set; }
        /// <summary>
        /// [NotMapped] applies only to the property directly after it, so IdVisitors is a stored
        /// nullable column even though it sits among unmapped ones; moving an attribute line
        /// changes which property is persisted.
        /// </summary>
        public Guid? IdVisitors { get; set; }
        [NotMapped]
        public string? PortalUrl { get; set; }
        [NotMapped]
        public string? PortalAccessUrl { get; set; }
        [NotMapped]
        public string? Photo { get; set; }
        [NotMapped]
        public string? NotAllowRemoveSendPosition { get; set; }
        [NotMapped]
        public string? NotShowMap { get; set; }
        [NotMapped]
        public string? GmtTime { get; set; }
        [NotMapped]
        public string? NeedToSendDetails { get; set; }
        [NotMapped]
        public string? PortalPasswordRegex { get; set; }
        [NotMapped]
        public bool OnlyIsData { get; set; }
        [NotMapped]
        public bool AllowOfflineMovements { get; set; }
        [NotMapped]
        public bool SendDriveStatus { get; set; }
        [NotMapped]
        public bool MandatoryChooseTask { get; set; }
        /// <summary>
        /// Unmapped and separate from the key IdUsers; nothing here keeps the two equal.
        /// </summary>
        [NotMapped]
        public Guid Id { get; set; }
        [NotMapped]
        public Uri? PhotoUri { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        [NotMapped]
        public DateTime RefreshTokenExpireDate { get; set; }
    }
}
