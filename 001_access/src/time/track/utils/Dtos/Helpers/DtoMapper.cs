/*
 * Converts between the three extra-hour type DTOs by copying their shared fields (id, code,
 * description, factor, hours and timestamps) and adding or dropping the fields specific to each
 * target. Each single-item method has a list counterpart that applies it in order through LINQ
 * Select, so a null list throws ArgumentNullException and an empty list yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.utils.Dtos.Helpers
{
	public class DtoMapper
	{
		/// <summary>
		/// IdEmployees is dropped and IdTypeExtraHoursByCountry is not set, so it keeps its default
		/// on the result.
		/// </summary>
		public static TypeExtraHourDto ToTypeExtraHourDto(EmployeeTypeExtraHourDto source)
		{
			return new TypeExtraHourDto
			{
				IdTypeExtraHours = source.IdTypeExtraHours,
				Code = source.Code,
				Description = source.Description,
				Factor = source.Factor,
				NumberHours = source.NumberHours,
				CreatedAt = source.CreatedAt,
				UpdatedAt = source.UpdatedAt,
				DeletedAt = source.DeletedAt
			};
		}

		public static List<TypeExtraHourDto> ToTypeExtraHourDtoList(List<EmployeeTypeExtraHourDto> sourceList)
		{
			// The method group binds to the overload whose parameter matches the list's element
			// type, here EmployeeTypeExtraHourDto.
			return sourceList.Select(ToTypeExtraHourDto).ToList();
		}

		/// <summary>
		/// Unlike the employee overload, this keeps the by-country id; IdCountry is discarded.
		/// </summary>
		public static TypeExtraHourDto ToTypeExtraHourDto(TypeExtraHourByCountryDto source)
		{
			return new TypeExtraHourDto
			{
				IdTypeExtraHours = source.IdTypeExtraHours,
				Code = source.Code,
				Description = source.Description,
				Factor = source.Factor,
				NumberHours = source.NumberHours,
				CreatedAt = source.CreatedAt,
				UpdatedAt = source.UpdatedAt,
				DeletedAt = source.DeletedAt,
				IdTypeExtraHoursByCountry = source.IdTypeExtraHoursByCountry
			};
		}

		public static List<TypeExtraHourDto> ToTypeExtraHourDtoList(List<TypeExtraHourByCountryDto> sourceList)
		{
			return sourceList.Select(ToTypeExtraHourDto).ToList();
		}

		/// <summary>
		/// Every copy gets the given employee id and IsNew = true, whatever the source held.
		/// </summary>
		public static EmployeeTypeExtraHourDto ToEmployeeTypeExtraHourDto(TypeExtraHourDto source, Guid idEmployees)
		{
			return new EmployeeTypeExtraHourDto
			{
				IdTypeExtraHours = source.IdTypeExtraHours,
				IdEmployees = idEmployees,
				Code = source.Code,
				Description = source.Description,
				Factor = source.Factor,
				NumberHours = source.NumberHours,
				CreatedAt = source.CreatedAt,
				UpdatedAt = source.UpdatedAt,
				DeletedAt = source.DeletedAt,
				IsNew = true
			};
		}

		public static List<EmployeeTypeExtraHourDto> ToEmployeeTypeExtraHourDtoList(List<TypeExtraHourDto> sourceList, Guid idEmployees)
		{
			return sourceList.Select(item => ToEmployeeTypeExtraHourDto(item, idEmployees)).ToList();
		}

		/// <summary>
		/// Precondition: source.IdTypeExtraHoursByCountry must hold a value, since .Value throws
		/// InvalidOperationException on null, and in the list version one such item stops the whole
		/// conversion.
		/// </summary>
		public static TypeExtraHourByCountryDto ToTypeExtraHourByCountryDto(TypeExtraHourDto source, Guid idCountry)
		{
			return new TypeExtraHourByCountryDto
			{
				IdTypeExtraHours = source.IdTypeExtraHours,
				Code = source.Code,
				Description = source.Description,
				Factor = source.Factor,
				NumberHours = source.NumberHours,
				CreatedAt = source.CreatedAt,
				UpdatedAt = source.UpdatedAt,
				DeletedAt = source.DeletedAt,
				IdTypeExtraHoursByCountry = source.IdTypeExtraHoursByCountry.Value,
				IdCountry = idCountry
			};
		}

		public static List<TypeExtraHourByCountryDto> ToTypeExtraHourByCountryDtoList(List<TypeExtraHourDto> sourceList, Guid idCountry)
		{
			return sourceList.Select(item => ToTypeExtraHourByCountryDto(item, idCountry)).ToList();
		}
	}
}
