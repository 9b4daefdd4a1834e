/*
 * Carries one recent movement row with employee details, as plain auto-properties with no
 * notification. The date is held both as day, month and year ints and as a DateTime, and nothing
 * here keeps the two in step.
 */
using Abp.AutoMapper;
using System;
using access.track.Dalbevia.Dtos;

namespace access.track.Models.Moviments
{
    public class LastMovimentsModel
    {
        public string idEmployees{ get; set; }
		public string number{ get; set; }
		public string name{ get; set; }
		public string depName{ get; set; }
		public string profile{ get; set; }
		public string photo{ get; set; }
		public string idMoviments{ get; set; }
		public string idEmployee{ get; set; }
		public int day{ get; set; }
		public int month{ get; set; }
		public int year{ get; set; }
		public DateTime date{ get; set; }
		public string movimentType{ get; set; }
		public string mtName{ get; set; }
		public string device{ get; set; }
		public string deviceName{ get; set; }
		public string photo1{ get; set; }
		public bool manualyClassified{ get; set; }
		public float latitude{ get; set; }
		public float longitude{ get; set; }
		public int doorID{ get; set; }
    }
}
