/*
 * Holds the fixed set of device-type ids accepted as valid, built once when the class's static
 * field is initialized. Callers test an id with Contains, which a HashSet answers in constant
 * average time.
 */
using System;
using System.Collections.Generic;
using time.track.logic;

namespace time.track.utils.Dtos.Helpers
{
	public class ValidDeviceTypes
	{
		/// <summary>
		/// idDevicesTypeSupremaBioEntry is listed twice, and the HashSet keeps a single copy, so
		/// the second entry adds nothing to the set.
		/// </summary>
		public static readonly HashSet<Guid> ValidTypes = new HashSet<Guid> {
				Oids.idDevicesTypeZKRFID, Oids.idDevicesTypeZKBio,
				Oids.idDevicesTypeZKBioRFID, Oids.idDevicesTypeZKiClock,
				Oids.idDevicesTypeZKiClockWorkCode, Oids.idDevicesTypeAnviz,
				Oids.idDevicesTypeAnvizT50, Oids.idDevicesTypeSupremaBioEntry,
				Oids.idDevicesTypeSupremaBiolite, Oids.idDevicesTypeSuprema2,
				Oids.idDevicesTypeZKWorkCode, Oids.idDevicesTypeT58,
				Oids.idDevicesTypeZKiFace, Oids.idDevicesTypeSupremaBioEntry,
				Oids.idDevicesTypeSupremaXPass, Oids.idDevicesTypeMobile,
				Oids.idDevicesTypeSupremaBioEntryW, Oids.idDevicesTypeSupremaXPassSlim,
				Oids.idDevicesTypeSupremaBiostation ,Oids.idDevicesTypeSupremaBiostation2,
				Oids.idDevicesTypeZKInbio, Oids.idDevicesTypeZKC3,
				Oids.idDevicesTypeZkUniversal,
				Oids.idDevicesTypeSupremaFacestation,Oids.idDevicesTypeT53,Oids.idDevicesTypeSupremaXStation,
				Oids.idDevicesTypeTA50, Oids.idDevicesTypeSupremaDStation,
				Oids.idDevicesTypeVirdi


        };
	}
}
