/*
 * Exposes the license agreement as a bindable, change-notifying string, read once from the
 * embedded EULA.txt resource at construction.
 */
using GalaSoft.MvvmLight;

namespace Talderia.PrivacyProtectionTool
{
    public class EulaWindowViewModel : ViewModelBase
    {
        string _eulaText;
        public string EulaText { get { return _eulaText; } set { Set(() => EulaText, ref _eulaText, value); } }
        public EulaWindowViewModel()
        {
            var util = new ResUtils();
            EulaText = util.GetResourceTextFile("EULA.txt");
        }
    }
}
