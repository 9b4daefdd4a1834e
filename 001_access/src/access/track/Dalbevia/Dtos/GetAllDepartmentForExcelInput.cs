/*
 * Holds unpaged department filters on name, description, code and css. DepartmentnameFilter is a
 * second name filter that sits beside nameFilter.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAllDepartmentForExcelInput
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		public string codeFilter { get; set; }

		public string cssFilter { get; set; }

		 public string DepartmentnameFilter { get; set; }

    }
}
