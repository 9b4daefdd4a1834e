/*
 * Has the same members as the export input: strings, three nullable int ranges and four int flags.
 * It adds Sorting, SkipCount and MaxResultCount through PagedAndSortedResultRequestDto, so results
 * can be paged and ordered.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 
		public int? MaxnumberFilter { get; set; }
		public int? MinnumberFilter { get; set; }

		 public string nameFilter { get; set; }

		 public string companyFilter { get; set; }

		 public string observationsFilter { get; set; }

		 public string docNumberFilter { get; set; }

		 public string passwordFilter { get; set; }

		 public string templateFilter { get; set; }

		 /// <summary>
		 /// Not nullable, so it reads 0 when omitted. As an int it can hold more than two states.
		 /// activeFilter, allowNegativeBalanceFilter and allowMasterAssociationFilter follow the
		 /// same rule.
		 /// </summary>
		 public int allowAcessFilter { get; set; }

		 /// <summary>
		 /// A string rather than a DateTime, so it holds one text value with no Max/Min range.
		 /// dateBirthFilter and dateRegistrationFilter are the same.
		 /// </summary>
		 public string registerDateFilter { get; set; }

		 public int activeFilter { get; set; }

		 
		/// <summary>
		/// Nullable bounds, so either end can be left null when the request omits it.
		/// </summary>
		public int? MaxgenderFilter { get; set; }
		public int? MingenderFilter { get; set; }

		 
		public int? MaxmasterFilter { get; set; }
		public int? MinmasterFilter { get; set; }

		 public string dateBirthFilter { get; set; }

		 public string professionFilter { get; set; }

		 public string addressFilter { get; set; }

		 public string fiscalNumberFilter { get; set; }

		 public string maritalStatusFilter { get; set; }

		 public string phoneFilter { get; set; }

		 public string cellphoneFilter { get; set; }

		 public string emailFilter { get; set; }

		 public string protocolFilter { get; set; }

		 public string packageFilter { get; set; }

		 public string familyFilter { get; set; }

		 public string dateRegistrationFilter { get; set; }

		 public string healthObservationsFilter { get; set; }

		 public string emergencyNameFilter { get; set; }

		 public string emergencyPhoneFilter { get; set; }

		 /// <summary>
		 /// Typed as string, so it holds a single text value and no numeric range. The same applies
		 /// to lastPaymentFilter, annuityFilter and monthlyPaymentFilter.
		 /// </summary>
		 public string weightFilter { get; set; }

		 public string goalsFilter { get; set; }

		 public string preferencesFilter { get; set; }

		 public string personalTrainerNameFilter { get; set; }

		 public string personalTrainerScheduleFilter { get; set; }

		 public string lastPaymentFilter { get; set; }

		 public string annuityFilter { get; set; }

		 public string monthlyPaymentFilter { get; set; }

		 public int allowNegativeBalanceFilter { get; set; }

		 public int allowMasterAssociationFilter { get; set; }

		 
		 public string DocumentsnameFilter { get; set; }
		 
		 		 public string VisitorCardRequisitioncardNumberFilter { get; set; }
		 
		 		 public string CardProfilenameFilter { get; set; }
		 
		 
    }
}
