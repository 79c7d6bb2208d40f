/*
 * Turns an int binding value into display text and parsed text back into an int, and can hide one
 * sentinel value.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dallerex.MvvmWizard.ValueConverters
{
    public class IntToStringConverter : IValueConverter
    {
        public int FallbackValue { get; set; }
        public bool ShowFallbackValue { get; set; } = true;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-int input gives null. With FallbackValue 0 and ShowFallbackValue false, 0 shows
            // as nothing while 5 shows "5".
            if (!(value is int) || (!ShowFallbackValue && (int)value == FallbackValue))
            {
                return null;
            }

            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int result;

            // Non-string or unparseable input, such as "abc" or "", returns FallbackValue; parsing
            // uses the current culture, not the culture argument.
            return int.TryParse(value as string, out result) ? result : FallbackValue;
        }
    }
}
