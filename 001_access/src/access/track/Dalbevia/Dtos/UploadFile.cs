/*
 * Adds uploaded-file details (name, type and token) to the ABP ErrorInfo fields by deriving from
 * it, so one object carries both.
 */
using Abp.Web.Models;
using access.track.Dalbevia.Dtos;

namespace access.track.Dalbevia.Dtos
{
    public class UploadFile : ErrorInfo
    {

        public string FileName { get; set; }

        public string FileType { get; set; }

        public string FileToken { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public UploadFile()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="error">Error</param>
        public UploadFile(ErrorInfo error)
        {
            // Copies the four error members from the given ErrorInfo and leaves the file fields
            // null; passing a null error throws NullReferenceException here.
            this.Code = error.Code;
            this.Details = error.Details;
            this.Message = error.Message;
            this.ValidationErrors = error.ValidationErrors;
        }
    }
}
