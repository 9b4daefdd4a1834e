/*
 * Carries one user's account data, client and portal settings, behaviour flags, issued tokens and
 * role functions in a single object. It does not derive from EntityDto, so Id is declared here; Id
 * and idEmployees are non-nullable, so an unset value is the default Guid, not null.
 */
using System;
using System.Collections.Generic;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class UsersDto
    {
        public string name { get; set; }
        public string email { get; set; }
        public string username { get; set; }

        public string client { get; set; }

        public string appName { get; set; }
        public string usernameAD { get; set; }
        public string password { get; set; }
        public bool active { get; set; }
        public string phone { get; set; }
        public Guid idEmployees { get; set; }
        public Guid Id { get; set; }
        public bool automaticApproval { get; set; }
        public bool changePasswordNextLogin { get; set; }
        /// <summary>
        /// This is a nullable int here, while UsersRoleFunctionsDto.AdminApproval is a bool, so
        /// copying between the two needs a conversion.
        /// </summary>
        public int? adminApproval { get; set; }
        public string photo { get; set; }

        /// <summary>
        /// These three settings are strings here but bools in UsersRoleFunctionsDto, so moving
        /// values between the types needs parsing.
        /// </summary>
        public string notAllowRemoveSendPosition { get; set; }
        public string notShowMap { get; set; }
        public string needToSendDetails { get; set; }

        public string portalPasswordRegex { get; set; }
        public string portalUrl { get; set; }
        public string portalAccessUrl { get; set; }
        public bool requiredObservationOnMobile { get; set; }
        public string gmtTime { get; set; }
        public bool onlyIsData { get; set; }
        public bool allReasonsAvailable { get; set; }
        public bool allowOfflineMovements { get; set; }
        public bool sendDriveStatus { get; set; }

        public bool mandatoryChooseTask { get; set; }
        public bool need2FA { get; set; }

        // Data for token generation
        public string accessToken { get; set; }

        public string refreshToken { get; set; }

        public int expireInSeconds { get; set; }

        /// <summary>
        /// Never initialised here, so it stays null until assigned, and callers must check it
        /// before iterating.
        /// </summary>
        public List<UsersRoleFunctionsDto> userRoleFunctions { get; set; }
    }
}
