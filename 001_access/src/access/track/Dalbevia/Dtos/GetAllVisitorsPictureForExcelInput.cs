/*
 * Export filters: text filters and a nullable byte range for imageBytes. Because the type is byte,
 * each bound can only run from 0 to 255.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsPictureForExcelInput
    {
		public string Filter { get; set; }

		public string imageNameFilter { get; set; }

		public byte? MaximageBytesFilter { get; set; }
		public byte? MinimageBytesFilter { get; set; }

		 public string VisitorsnameFilter { get; set; }
		 
		 
    }
}
