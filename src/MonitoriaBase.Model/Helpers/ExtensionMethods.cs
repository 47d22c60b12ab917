/*
 * Helpers that turn an enum into select-list options and split comma-separated text.
 */
using MonitoriaBase.Model.DTO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MonitoriaBase.Model.Helpers
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Each enum value becomes an option whose value is its integer as text and whose label is
        /// its name. Convert.ToInt32 throws for values outside the int range.
        /// </summary>
        public static IEnumerable<SelectListFilter> ToSelectList<TEnum>() =>
            (Enum.GetValues(typeof(TEnum))?.Cast<TEnum>()?.ToList()
              ?? new List<TEnum>()).Select(x => new SelectListFilter(
                  Convert.ToInt32(x).ToString(),
                  Enum.GetName(typeof(TEnum), x)));

        /// <summary>
        /// Returns null for null input. Empty pieces are dropped but whitespace is not trimmed, so
        /// "a,,b" gives "a" and "b".
        /// </summary>
        public static IEnumerable<string> SplitStr(string value)
            => value?.Split(',')?.Where(x => !string.IsNullOrEmpty(x));
    }
}
