/*
 * Holds a flat employee record with insert and enable flags, identity and contact text, department
 * and career function codes, and login details.
 */
using System;

namespace access.track.Dalbevia.Dtos
{
    public class EmployeeSimple
    {
        public bool insert { get; set; }
        public bool enable { get; set; }
        /// <summary>
        /// idEmployee is a string here, not a Guid.
        /// </summary>
        public string idEmployee { get; set; }
        public int number { get; set; }
        public string name { get; set; }
        public int gender { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an omitted birth or join date binds as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime dateBirth { get; set; }
        public string department { get; set; }
        public string fiscalNumber { get; set; }
        public string address { get; set; }
        public string postalCode { get; set; }
        public string companyMobilePhone { get; set; }
        public string companyEmail { get; set; }
        public string personalEmail { get; set; }
        public DateTime joinDate { get; set; }
        public string rhNumber { get; set; }
        public string careerFunction { get; set; }
        public string idDepartmentSAP { get; set; }
        public string idCareerFunctionsSAP { get; set; }
        public string login { get; set; }
        public string password { get; set; }

    }
}
