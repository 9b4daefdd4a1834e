/*
 * Holds fixed Guid values as static readonly fields. A Guid cannot be a const, so these are parsed
 * from text once, when the class is first touched, and cannot be reassigned afterwards. Guid
 * equality is by value, so any Guid parsed from the same text compares equal to the field.
 */
using System;

namespace time.track.logic
{
    /// <summary>
    /// Fixed ids of the default rows (employee, department, city, device types, ...) that the DTOs use as defaults.
    /// </summary>
    public static class Oids
    {
        /// <summary>
        /// Each literal is the hyphenated 8-4-4-4-12 hex form that new Guid(string) accepts. A
        /// malformed literal would throw during type initialization, and every later access to any
        /// member of Oids would then fail with TypeInitializationException, not only the bad field.
        /// </summary>
        public static readonly Guid idEmployee = new Guid("ff8d9f61-0c16-409b-8432-94e8d7ae3bd8");
        public static readonly Guid idVacationsDay = new Guid("e4486389-3291-4517-8411-649948ca4893");
        public static readonly Guid idRolesEmployee = new Guid("da4ea269-45d8-4746-b67b-3061837167d6");
        public static readonly Guid idRolesEmployeeMarketing = new Guid("59a1b0df-5e67-4928-900f-d82336f97254");
        public static readonly Guid idDepartment = new Guid("ba6911fd-ff0b-48ab-8666-d644c973f304");
        public static readonly Guid idProfile = new Guid("f9005e03-7690-4542-ae1b-e390d3a04bdf");
        public static readonly Guid idCity = new Guid("7dd7830b-c5e6-424a-a55c-3bdf82574878");
        public static readonly Guid idCountry = new Guid("f14f4235-3366-4110-aef9-2b689258f1d7");
        public static readonly Guid idNationality = new Guid("96a2b8ff-a065-4de4-aa14-7c0236797fb2");
        public static readonly Guid idAcademicDegree = new Guid("dbbeaa43-d615-42a1-88ac-38200113f9a1");
        public static readonly Guid idScalesServices = new Guid("998a0c44-eacc-4c3b-b1a0-9bdddd943687");
        public static readonly Guid idEmployeePreferences = new Guid("e42b2d22-b000-4c76-8f74-f78d531a6a19");
        public static readonly Guid idCostCenter = new Guid("e1f1b9e4-14f6-439c-8ba4-039756afd751");
        public static readonly Guid idMovimentsTypeEntryWork = new Guid("3d2ca1f7-dd30-4bca-a669-1e60a91bb154");
        public static readonly Guid idDevices = new Guid("e1386c20-5aca-4125-a440-096dfc656f3d");
        public static readonly Guid idUsers = new Guid("fa02cda2-645f-486b-bf7a-eac9e7a75f91");
        public static readonly Guid idDoors = new Guid("eddaeab7-a0e3-4d79-9e7c-e4ff724d80d3");
        public static readonly Guid idMovimentsDirectionEntryExit = new Guid("8d7ce894-1a78-453b-8ba1-7f2fbc893073");
        public static readonly Guid idCardTypeEight = new Guid("a437f96f-f590-4eca-aa1c-3210743ece23");
        public static readonly Guid idWorkInformationDefault = new Guid("e560c608-fc74-462f-be5b-aaa7d9a355d0");
        public static readonly Guid idSchedules = new Guid("a961c3d8-f34e-4fee-b580-0abc0bc996b7");
        /// <summary>
        /// From here to the end, every field name begins with idDevicesType. A new type of this
        /// kind is added as one more field with its own literal, and reading these fields costs
        /// nothing beyond the one-time parse.
        /// </summary>
        public static readonly Guid idDevicesTypeZKRFID = new Guid("ac5db474-968f-4f83-b4a5-b197bdaf7978");
        public static readonly Guid idDevicesTypeZKBio = new Guid("eab90af9-1676-4d46-a460-cc21300706af");
        public static readonly Guid idDevicesTypeZKBioRFID = new Guid("a5d62bba-2ed2-409f-b9e5-1e3745514de6");
        public static readonly Guid idDevicesTypeZKiClock = new Guid("02153e6d-d49e-4025-acef-80342d487c4a");
        public static readonly Guid idDevicesTypeZKiClockWorkCode = new Guid("d659b665-9286-476c-b7d1-47357fecabc3");
        public static readonly Guid idDevicesTypeAnviz = new Guid("dffaadcc-2dcd-43b4-b4f5-1dea985df87c");
        public static readonly Guid idDevicesTypeAnvizT50 = new Guid("d1c499e5-78f7-4c95-94fc-443ed659b5b9");
        public static readonly Guid idDevicesTypeSupremaBioEntry = new Guid("2dfe488b-e098-4989-a8c8-87e078a7c598");
        public static readonly Guid idDevicesTypeSupremaBiolite = new Guid("fd51ce33-aa25-4c4f-b080-15964a53098f");
        public static readonly Guid idDevicesTypeSuprema2 = new Guid("84c59587-de5e-4a45-b69c-5e1f5f8e4183");
        public static readonly Guid idDevicesTypeZKWorkCode = new Guid("75106a01-612d-401c-8f88-28e16590cccc");
        public static readonly Guid idDevicesTypeT58 = new Guid("7d31b09a-a471-459e-9c28-e1938de915e6");
        public static readonly Guid idDevicesTypeZKiFace = new Guid("8a42a6dd-379d-472a-8b93-9a79ecd325ce");
        public static readonly Guid idDevicesTypeSupremaXPass = new Guid("f678f457-a3e0-4861-8fa2-0d4fde4c39e7");
        public static readonly Guid idDevicesTypeMobile = new Guid("157eed0e-77fa-4ef1-8164-19840c0cee3b");
        public static readonly Guid idDevicesTypeSupremaBioEntryW = new Guid("540a75dc-4dfd-42c1-b024-b3e9c1186b3c");
        public static readonly Guid idDevicesTypeSupremaXPassSlim = new Guid("ae47cb6d-72f0-4e96-8a6d-4ced7bfd069f");
        public static readonly Guid idDevicesTypeSupremaBiostation = new Guid("5ba94302-ad04-464a-b961-fe4808818841");
        public static readonly Guid idDevicesTypeSupremaBiostation2 = new Guid("9de73659-8683-47b1-83b0-4078f7d75d87");
        public static readonly Guid idDevicesTypeZKInbio = new Guid("b2aaccc1-5507-4174-bce1-0d8ab1879038");
        public static readonly Guid idDevicesTypeZKC3 = new Guid("000f8d53-9aa5-46c8-928f-868b6c4008ce");
        public static readonly Guid idDevicesTypeZkUniversal = new Guid("8d97488d-b6b3-4ee4-9853-c0fb4467c86c");
        public static readonly Guid idDevicesTypeSupremaFacestation = new Guid("aa7fe849-bf4e-411e-9ebf-789d1db34266");
        public static readonly Guid idDevicesTypeT53 = new Guid("7962fdda-105a-43cc-ac53-f9bef011e27e");
        public static readonly Guid idDevicesTypeSupremaXStation = new Guid("1bbd8acd-2442-4eb8-a6bc-e2fbfbc4843a");
        public static readonly Guid idDevicesTypeTA50 = new Guid("b99135fe-5d1d-4204-8e2e-c64142842efe");
        public static readonly Guid idDevicesTypeSupremaDStation = new Guid("5c2f1cff-2d7d-49e9-828d-1a760d678444");
        public static readonly Guid idDevicesTypeVirdi = new Guid("f0d0ddc9-08e0-41cd-9084-c5167ed0bfd4");
    }
}
