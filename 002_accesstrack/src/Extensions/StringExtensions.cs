using System;

namespace access.track.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// "Ana Maria Silva Costa" gives "Ana Costa"; a single name is returned as it is.
        /// </summary>
        public static string GetFirstAndLastName(this string fullName)
        {
            if (string.IsNullOrWhiteSpace(fullName))
            {
                return fullName;
            }

            var names = fullName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return names.Length == 1 ? names[0] : names[0] + " " + names[names.Length - 1];
        }
    }
}
