/*
 * Holds one task row for display and posting. It mixes data such as code, idParent and
 * lastUpdateDate with Xamarin.Forms layout values such as FontAttributes, Color, Thickness and
 * numberSpaces.
 */
using System;
using System.Text.Json.Serialization;
using Xamarin.Forms;

namespace access.track.Models.Employees
{
    public class TaskManagementModel
	{
		public string code { get; set; }
		public string codeName { get; set; }
		public string idParent { get; set; }
		public string idTask { get; set; }	
		public bool selectedTask { get; set; }
        /// <summary>
        /// JsonIgnore here is the System.Text.Json attribute, so it only takes effect when that
        /// serializer writes the object.
        /// </summary>
        [JsonIgnore] // ignore property POST json
        public Uri parentImage { get; set; }        
        public FontAttributes fontAttributes { get; set; }
        public Color backgroundColor { get; set; }
        public int numberSpaces { get; set; }
        public Thickness taskMargin { get; set; }   
        public bool NormalTaskView { get; set; }   
        public bool OnlyNameTaskView { get; set; }   
        public DateTime lastUpdateDate { get; set; }   
    }
}
