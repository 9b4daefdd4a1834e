/*
 * Carries one task row: ids, code, barcode and layout and view flags are serialized to JSON, while
 * selection state, parent image and background colour are not.
 */
using System;
using System.Drawing;
using System.Text.Json.Serialization;

namespace time.track.utils.Models
{
	public class TaskManagementResult
	{
		public Guid idTask { get; set; }

		public Guid? IdParent { get; set; }

		public string Code { get; set; }

		public string BarcodeNumber { get; set; }

		public string CodeName { get; set; }

		/// <summary>
		/// System.Text.Json skips these three properties in both directions, so they keep their
		/// defaults after deserialization.
		/// </summary>
		[JsonIgnore]
		public bool SelectedTask { get; set; }

		[JsonIgnore]
		public Uri ParentImage { get; set; }

		[JsonIgnore]
		public Color BackgroundColor { get; set; }

        public int NumberSpaces { get; set; }

        public int TaskMargin { get; set; }

        public bool NormalTaskView { get; set; }

        public bool OnlyNameTaskView { get; set; }

        public DateTime LastUpdateDate { get; set; }
    }
}
