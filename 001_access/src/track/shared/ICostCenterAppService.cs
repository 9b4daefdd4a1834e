/*
 * Cost center CRUD in which every method takes client first. Add, update and delete return a bool,
 * and delete takes the whole CostCenterDto rather than the Guid that GetCostCenter uses.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Abp.Application.Services;
using time.track.logic.Dtos;

namespace track.shared
{
    public interface ICostCenterAppService
    {
        Task<List<CostCenterDto>> GetAllCostCenter(string client);

        Task<CostCenterDto> GetCostCenter(string client, Guid id);

        Task<bool> AddCostCenter(string client, CostCenterDto costCenter);

        Task<bool> UpdateCostCenter(string client, CostCenterDto costCenter);

        Task<bool> DeleteCostCenter(string client, CostCenterDto costCenter);
    }
}
