/*
 * Wraps one DataTable. Both AutoMapper attributes name this same class, so the class is mapped
 * onto itself.
 */
using System.Data;
using Abp.AutoMapper;


namespace access.track.Models.Common
{
    [AutoMapFrom(typeof(PhotoStorageModel))]
    [AutoMapTo(typeof(PhotoStorageModel))]
    public class PhotoStorageModel
    {
        public DataTable photoStorageDT { get; set; }

    }
}
