using System;
using System.Reflection;
using System.Text;

namespace VaultAPI.Dto.Filters
{
    /// <summary>
    /// Base for filters that are sent as URL query strings built from their public properties by
    /// reflection.
    /// </summary>
    public class BaseFilter
    {
        /// <summary>
        /// Produces "?A=1&amp;B=x" from every non-null property in reflection order; values are
        /// URL-encoded, so a '&amp;' or '=' in a name stays part of its value.
        /// </summary>
        public string ToQueryParameters()
        {
            var strBuilder = new StringBuilder();
            var propertyInfos = GetType().GetProperties();

            foreach (var propertyInfo in propertyInfos)
            {
                var value = propertyInfo.GetValue(this);

                if (value != null)
                {
                    // The first parameter opens with '?', later ones are joined with '&'; with no
                    // non-null property the result is empty.
                    strBuilder.Append(strBuilder.Length > 0 ? "&" : "?");
                    strBuilder.AppendFormat("{0}={1}", propertyInfo.Name, Uri.EscapeDataString(value.ToString()));
                }
            }

            return strBuilder.ToString();
        }
    }
}
