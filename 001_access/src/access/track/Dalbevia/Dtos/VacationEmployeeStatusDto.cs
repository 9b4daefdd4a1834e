namespace access.track.Dalbevia.Dtos
{
    /// <summary>
    /// An employee's vacation counts for a year, as number text.
    /// </summary>
    public class VacationEmployeeStatusDto
    {
        public string LabelTotalVacations { get; set; }
        public string LabelOlder { get; set; }
        public string LabelTotalVacationsMarked { get; set; }
        public string LabelTotalVacationsApproved { get; set; }
        public string LabelVacationsAvailable { get; set; }
        public string LabelAbsenceAsVacations { get; set; }
        public string LabelNumberDaysNextYear { get; set; }
        public string LabelNumberAbsences { get; set; }
    }
}
