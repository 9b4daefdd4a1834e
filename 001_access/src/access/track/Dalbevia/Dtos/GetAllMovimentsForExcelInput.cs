/*
 * Movement export filters: a free-text Filter, nullable ranges for day, month, year, full date,
 * date added, work code, approval level, insert type, coordinates, automatic in/out and event
 * type, single Guid? values for the device and the justifying user, text filters, int flags, and
 * name filters for the Employees, Users, Doors, MovimentsType and MovimentsDirection types. It has
 * no base class, so it carries no paging or sorting.
 */
using Abp.Application.Services.Dto;
using System;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllMovimentsForExcelInput 
    {
        public string Filter { get; set; }

        /// <summary>
        /// The day, month and year ranges and the DateTime range below are independent nullable
        /// pairs, so a request can bound the date parts, the full timestamp, or both.
        /// </summary>
        public int? MaxdayFilter { get; set; }
        public int? MindayFilter { get; set; }

        public int? MaxmonthFilter { get; set; }
        public int? MinmonthFilter { get; set; }

        public int? MaxyearFilter { get; set; }
        public int? MinyearFilter { get; set; }

        public DateTime? MaxdateFilter { get; set; }
        public DateTime? MindateFilter { get; set; }

        /// <summary>
        /// A single nullable Guid rather than a range; null leaves the device unset.
        /// </summary>
        public Guid? deviceFilter { get; set; }

        public string photoFilter { get; set; }

        /// <summary>
        /// ignored, manualyClassified, approved, isTimeMoviment, isAccessMoviment and
        /// approvedBySuperior are plain ints, so each is 0 when it is not sent.
        /// </summary>
        public int ignoredFilter { get; set; }

        public int manualyClassifiedFilter { get; set; }

        public string justificationFilter { get; set; }

        public int? MaxworkCodeFilter { get; set; }
        public int? MinworkCodeFilter { get; set; }

        public int? MaxaprovmentLevelFilter { get; set; }
        public int? MinaprovmentLevelFilter { get; set; }

        public Guid? idUserJustFilter { get; set; }

        public string justificationObsFilter { get; set; }

        /// <summary>
        /// A second DateTime? range, separate from MaxdateFilter and MindateFilter; either end may
        /// be null.
        /// </summary>
        public DateTime? MaxdateAddFilter { get; set; }
        public DateTime? MindateAddFilter { get; set; }

        public int? MaxinsertTypeFilter { get; set; }
        public int? MininsertTypeFilter { get; set; }

        /// <summary>
        /// Latitude and longitude bounds are double?, so they can carry fractional coordinates, for
        /// example a latitude between 38.5 and 38.9.
        /// </summary>
        public double? MaxlatitudeFilter { get; set; }
        public double? MinlatitudeFilter { get; set; }

        public double? MaxlongitudeFilter { get; set; }
        public double? MinlongitudeFilter { get; set; }

        public int? MaxautomaticInOutFilter { get; set; }
        public int? MinautomaticInOutFilter { get; set; }

        public int approvedFilter { get; set; }

        public string infoStringFilter { get; set; }

        public int isTimeMovimentFilter { get; set; }

        public int isAccessMovimentFilter { get; set; }

        public int approvedBySuperiorFilter { get; set; }

        public int? MaxeventTypeFilter { get; set; }
        public int? MineventTypeFilter { get; set; }


        /// <summary>
        /// Text filters on the names of the linked Employees, Users, Doors, MovimentsType and
        /// MovimentsDirection records, one value each with no range.
        /// </summary>
        public string EmployeesnameFilter { get; set; }

        public string UsersnameFilter { get; set; }

        public string DoorsdoorNameFilter { get; set; }

        public string MovimentsTypenameFilter { get; set; }

        public string MovimentsDirectionnameMovimentsDirectionFilter { get; set; }

    }
}
