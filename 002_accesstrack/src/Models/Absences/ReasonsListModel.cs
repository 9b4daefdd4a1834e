namespace access.track.Models.Absences
{
    /// <summary>
    /// An absence reason as listed by GetAllReasons / GetUsersReasons.
    /// </summary>
    public class ReasonsListModel
    {
        public string idReasons { get; set; }
        public string description { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string backColor { get; set; }
        public string textColor { get; set; }
    }
}
