/*
 * Describes one dated schedule entry, with Id inherited from EntityDto<Guid>. It stores separate
 * day, month and year numbers next to date, which this type does not derive from it.
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
	public class EmployeesSchedulesDto : EntityDto<Guid>
	{
		public DateTime date { get; set; }


		public int day { get; set; }


		public int month { get; set; }


		public int year { get; set; }

		public bool enable { get; set; }


		public Guid? AccessSchedulesId { get; set; }


		public Guid? EmployeesId { get; set; }


		public Guid? TimeZonesId { get; set; }

	}
}
