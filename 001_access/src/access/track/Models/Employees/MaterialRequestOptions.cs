namespace access.track.Models.Employees
{
    /// <summary>
    /// A material request option as the picker shows it (bound by "name").
    /// </summary>
    public class MaterialRequestOptions
    {
        public string idMaterialRequestOptions { get; set; }
        public string name { get; set; }
    }
}
