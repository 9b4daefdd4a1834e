/*
 * A plain carrier of one login result with no logic: token and refresh data, two-factor state,
 * user and employee details, portal links, movement and approval options, role functions, culture
 * and filters. A member-by-member mirror depends on these names staying as written.
 */
using System;
using System.Collections.Generic;
using access.track.Dalbevia.Dtos;

namespace access.track.ApiClient.Models
{
    /// <summary>
    /// A stored authentication result; Models.Common.AuthenticateResultPersistanceModel mirrors it member by member.
    /// </summary>
    public class AbpAuthenticateResultModel
    {
        public string AccessToken { get; set; }
        public string EncryptedAccessToken { get; set; }
        public string RefreshToken { get; set; }
        public int ExpireInSeconds { get; set; }
        public bool ShouldResetPassword { get; set; }
        public string PasswordResetCode { get; set; }
        public long UserId { get; set; }
        public bool RequiresTwoFactorVerification { get; set; }
        public IList<string> TwoFactorAuthProviders { get; set; }
        public string TwoFactorRememberClientToken { get; set; }
        public string ReturnUrl { get; set; }
        /// <summary>
        /// Unset, this holds DateTime.MinValue and ExpireInSeconds holds 0, so by type alone a
        /// missing value looks like a real one.
        /// </summary>
        public DateTime RefreshTokenExpireDate { get; set; }
        public string Client { get; set; }
        public string IdEmployee { get; set; }
        public bool AutomaticApproval { get; set; }
        public bool AdminApproval { get; set; }
        public bool SendDriveStatus { get; set; }
        public bool MandatoryChooseTask { get; set; }
        public string IdUser { get; set; }
        public string Photo { get; set; }
        public string Username { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Password { get; set; }
        public bool ChangePasswordNextLogin { get; set; }
        public bool OnlyIsData { get; set; }
        public string PortalUrl { get; set; }
        public string PortalAccessUrl { get; set; }
        /// <summary>
        /// NotAllowRemoveSendPosition, NotShowMap and NeedToSendDetails are strings, not bools like
        /// the options around them, so callers compare text rather than test a flag.
        /// </summary>
        public string NotAllowRemoveSendPosition { get; set; }
        public string NotShowMap { get; set; }
        public bool AllowOfflineMovements { get; set; }
        public string NeedToSendDetails { get; set; }
        public string LoginResult { get; set; }
        /// <summary>
        /// A whole DataTable under a lower-case name; a name-based mirror must use localPhotos
        /// exactly as written.
        /// </summary>
        public System.Data.DataTable localPhotos { get; set; }
        public bool AllReasonsAvailable { get; set; }
        public bool Need2FA { get; set; }
        public bool AutomaticMovements { get; set; }
        public bool ShowDetailedInformationInOutMobileMovements { get; set; }
        public bool AutomaticMovementsInBackGround { get; set; }
        /// <summary>
        /// A default TimeSpan and a default double are both zero, so an unfilled result sets no
        /// minimum time or distance.
        /// </summary>
        public TimeSpan MinimumTimeCheckAutomaticMovements { get; set; }
        public double MinimumDistanceCheckAutomaticMovements { get; set; }
        public System.Globalization.CultureInfo CurrentCulture { get; set; }
        /// <summary>
        /// The list, culture and FilteredResults members start null; unlike FilteredResults' own
        /// initialised lists, nothing here allocates them.
        /// </summary>
        public List<UsersRoleFunctionsDto> UserRoleFunctions { get; set; }
        public bool RequiredMaterialRequestOptions { get; set; }
        public FilteredResults FilterResults { get; set; }
    }
}
