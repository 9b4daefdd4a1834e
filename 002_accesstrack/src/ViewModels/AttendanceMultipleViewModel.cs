using access.track.ApiClient;
using access.track.Dalbevia;
using access.track.Localization;
using access.track.Services.Storage;
using System;
using System.Collections.Generic;

namespace access.track.ViewModels
{
    /// <summary>
    /// One movement for several employees: the attendance screen whose employees are always the
    /// picked ones (none picked, nothing is sent).
    /// </summary>
    public class AttendanceMultipleViewModel : AttendanceViewModel
    {
        public AttendanceMultipleViewModel(IMovimentsAppService movimentsAppService, IAccessTokenManager accessTokenManager, IDataStorageService dataStorageService)
            : base(movimentsAppService, accessTokenManager, dataStorageService)
        {
            Title = LocalTranslationHelper.Localize("Multiple_moviments");
        }

        protected override List<Guid> EmployeesToSend() => _employeesIdList;
    }
}
