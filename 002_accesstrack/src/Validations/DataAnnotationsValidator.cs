/*
 * Runs the standard data-annotation checks over an object and wraps the failures in a result that
 * reports validity, joins the messages and takes further errors. A null object skips the check and
 * yields an empty, valid result. AddRange appends to the same list the result holds and returns
 * it, so extra checks can be chained.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace access.track.Validations
{
    /// <summary>
    /// Checks an object against its data annotations ([Required], [StringLength], ...).
    /// </summary>
    public static class DataAnnotationsValidator
    {
        public static DataAnnotationsValidationResult Validate(object obj)
        {
            var errors = new List<ValidationResult>();
            if (obj != null)
            {
                // With validateAllProperties true, every attribute such as [StringLength] is
                // checked; without it, only [Required] properties would be checked.
                Validator.TryValidateObject(obj, new ValidationContext(obj), errors, validateAllProperties: true);
            }

            return new DataAnnotationsValidationResult(errors);
        }
    }

    public class DataAnnotationsValidationResult
    {
        public DataAnnotationsValidationResult(IList<ValidationResult> validationErrors)
        {
            ValidationErrors = validationErrors;
        }

        public IList<ValidationResult> ValidationErrors { get; }

        public bool IsValid => ValidationErrors.Count == 0;

        /// <summary>
        /// The error messages, one a line.
        /// </summary>
        public string ConsolidatedMessage => string.Join("\n", ValidationErrors.Select(e => e.ErrorMessage));

        public DataAnnotationsValidationResult AddRange(IEnumerable<ValidationResult> validationErrors)
        {
            foreach (var error in validationErrors)
            {
                ValidationErrors.Add(error);
            }

            return this;
        }
    }
}
