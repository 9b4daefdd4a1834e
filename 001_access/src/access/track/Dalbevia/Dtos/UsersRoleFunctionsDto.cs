/*
 * Describes one function granted to a user, keyed by a Guid Id from EntityDto, along with portal
 * addresses and per-function flags. Four string properties (idFunctions, name, description,
 * idUsersFunctions) share one pattern: their setters ignore null, so assigning null keeps the
 * earlier value. For example, setting name to "Admin" and then to null leaves "Admin".
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class UsersRoleFunctionsDto : EntityDto<Guid>
    {
        /// <summary>
        /// This public backing field lets code write idFunctions directly without the setter's null
        /// check, and it is the only way shown to clear the value back to null.
        /// </summary>
        public string _idFunctions;
        public string idFunctions
        {
            get
            {
                return _idFunctions;
            }
            set
            {
                if (value != null)
                {
                    _idFunctions = value;
                }
            }
        }

        public string _name;
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value != null)
                {
                    _name = value;
                }
            }
        }

        public string _description;
        public string description
        {
            get
            {
                return _description;
            }
            set
            {
                if (value != null)
                {
                    _description = value;
                }
            }
        }

        public string _idUsersFunctions;
        public string idUsersFunctions
        {
            get
            {
                return _idUsersFunctions;
            }
            set
            {
                if (value != null)
                {
                    _idUsersFunctions = value;
                }
            }
        }

        /// <summary>
        /// These flags mirror several UsersDto members, but there notAllowRemoveSendPosition,
        /// notShowMap and needToSendDetails are strings and adminApproval is an int?, so copies
        /// between the two types need conversion.
        /// </summary>
        public string PortalUrl { get; set; }
        public string PortalAccessUrl { get; set; }
        public bool AutomaticApproval { get; set; }
        public bool AllowOfflineMovements { get; set; }
        public bool AdminApproval { get; set; }
        public bool SendDriveStatus { get; set; }

        public bool MandatoryChooseTask { get; set; }
        public bool NeedToSendDetails { get; set; }
        public bool NotAllowRemoveSendPosition { get; set; }
        public bool NotShowMap { get; set; }

        public bool OnlyIsData { get; set; }
        public bool AllReasonsAvailable { get; set; }

        public bool need2FA { get; set; }

        public bool AllSectorsAvailable { get; set; }

        public bool AllowCloseTasks { get; set; }
        public bool ShowAllTasks { get; set; }
    }
}
