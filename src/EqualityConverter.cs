/*
 * Returns true when an EChoice binding value equals the converter parameter. Converting back
 * always returns the parameter, so each choice-bound control writes its own choice.
 */
using System;
using System.Windows.Data;

namespace Talderia.PrivacyProtectionTool
{
    public class EqualityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (EChoice)value == (EChoice)parameter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return parameter;
        }
    }
}
