/*
 * Binding converter that flips the sign of double values, so a bound 5.0 displays as -5.0.
 */
using System;
using System.Windows.Data;

namespace ObroVan.AssetTracking.Model
{
    public class NegatingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only boxed doubles are negated; an int, a string or null passes through unchanged.
            if (value is double)
            {                
                return -(double)value;
            }
            else return value;
        }
        /// <summary>
        /// Negates back, so 5.0 converts to -5.0 and -5.0 converts back to 5.0.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is double)
            {
                return -(double)value;
            }
            else return value;
        }        
    }
}
