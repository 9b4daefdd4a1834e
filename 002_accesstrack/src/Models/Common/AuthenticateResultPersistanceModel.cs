/*
 * Holds the outcome of a login: tokens, user identity and contact fields, and per-user feature
 * flags. Abp.AutoMapper maps it both ways with AbpAuthenticateResultModel, matching properties by
 * name. Besides plain values it keeps references to a DataTable, a CultureInfo, a list of
 * role-function DTOs and a FilteredResults object. Any property the source does not supply keeps
 * its default: null for references, false for bools, zero for numbers.
 */
using System;
using System.Collections.Generic;
using Abp.AutoMapper;
using access.track.ApiClient.Models;
using access.track.Dalbevia.Dtos;

namespace access.track.Models.Common
{
    [AutoMapFrom(typeof(AbpAuthenticateResultModel))]
    [AutoMapTo(typeof(AbpAuthenticateResultModel))]
    public class AuthenticateResultPersistanceModel
    {
        public string AccessToken { get; set; }
        public string EncryptedAccessToken { get; set; }
        public string RefreshToken { get; set; }
        public int ExpireInSeconds { get; set; }
        public bool ShouldResetPassword { get; set; }
        public string PasswordResetCode { get; set; }
        public long UserId { get; set; }
        public bool RequiresTwoFactorVerification { get; set; }
        /// <summary>
        /// There is no initializer, so this list stays null until a mapping or a caller sets it,
        /// and readers must allow for null.
        /// </summary>
        public IList<string> TwoFactorAuthProviders { get; set; }
        public string TwoFactorRememberClientToken { get; set; }
        public string ReturnUrl { get; set; }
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
        public string NotAllowRemoveSendPosition { get; set; }
        public string NotShowMap { get; set; }
        public bool AllowOfflineMovements { get; set; }
        public string NeedToSendDetails { get; set; }
        public string LoginResult { get; set; }
        /// <summary>
        /// Assigning this property stores the DataTable reference. Later edits made to that table
        /// through another variable show up here too.
        /// </summary>
        public System.Data.DataTable localPhotos { get; set; }
        public bool AllReasonsAvailable { get; set; } = false;
        public bool Need2FA { get; set; } = false;
        public bool AutomaticMovements { get; set; } = false;
        public bool ShowDetailedInformationInOutMobileMovements { get; set; } = false;
        public bool AutomaticMovementsInBackGround { get; set; } = false;
        /// <summary>
        /// TimeSpan defaults to zero and the double below defaults to 0.0 when nothing sets them,
        /// so callers cannot tell an unset threshold from a zero one.
        /// </summary>
        public TimeSpan MinimumTimeCheckAutomaticMovements { get; set; }
        public double MinimumDistanceCheckAutomaticMovements { get; set; }
        public System.Globalization.CultureInfo CurrentCulture { get ; set; }
        /// <summary>
        /// Like FilterResults below, this starts as null because neither property has an
        /// initializer.
        /// </summary>
        public List<UsersRoleFunctionsDto> UserRoleFunctions { get; set; }

        public bool RequiredMaterialRequestOptions { get; set; } = false;
        public FilteredResults FilterResults { get; set; }

    }
}
