/*
 * Multi-binding converter that picks the control template for the current wizard page. The first
 * value is the page enum, and values one to three are the templates for steps one to three.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Talderia.PrivacyProtectionTool
{
    public class SelectAddCloudLocationPanelConverter : IMultiValueConverter
    {
        /// <summary>
        /// Returns null when the page value is null, missing or of another type. A template value
        /// that is not a ControlTemplate also gives null through the as cast. A page value outside
        /// the three steps throws. Example: values [Step2, t1, t2, t3] return t2.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ControlTemplate result = null;
            if (values == null)
            {
                return null;
            }
            if (values.Length < 1)
            {
                return null;
            }
            if(values[0] == null)
            {
                return null;
            }
            if(!(values[0] is EAddCloudLocationStep))
            {
                return null;
            }
            var currentPage = (EAddCloudLocationStep)values[0];
            switch (currentPage)
            {
                case EAddCloudLocationStep.Step1:
                    result = values[1] as ControlTemplate;
                    break;
                case EAddCloudLocationStep.Step2:
                    result = values[2] as ControlTemplate;
                    break;
                case EAddCloudLocationStep.Step3:
                    result = values[3] as ControlTemplate;
                    break;
                default:
                    throw new Exception("SelectWizardPanelConverter invalid value: " + currentPage);
            }
            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }
}
