/*
 * Root view model of the three-step wizard. It owns the shared script list, the three step view
 * models (each holding a back-reference to this object), the current page and a close callback
 * supplied by the window. The steps are created before the scripts load, because assigning an
 * item's Choice calls into Step1VM. Scripts come from an embedded XML resource in which each node
 * gives an id, an optional default and two script bodies. Localized titles and descriptions are
 * looked up by the padded id.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using System.Xml;

namespace Talderia.PrivacyProtectionTool
{
    public class MainViewModel : ViewModelBase
    {
        Step1VM _step1VM;
        Step2VM _step2VM;
        Step3VM _step3VM;

        public Step1VM Step1VM { get { return _step1VM; } }
        public Step2VM Step2VM { get { return _step2VM; } }
        public Step3VM Step3VM { get { return _step3VM; } }

        public ObservableCollection<ScriptItemViewModel> Scripts { get; set; }

        EAddCloudLocationStep _currentPage;
        public EAddCloudLocationStep CurrentPage { get { return _currentPage; } set { Set(() => CurrentPage, ref _currentPage, value); } }

        public Action RequestClose { get; set; }
        public MainViewModel()
        {
            Scripts = new ObservableCollection<ScriptItemViewModel>();
            _step1VM = new Step1VM(this);
            _step2VM = new Step2VM(this);
            _step3VM = new Step3VM(this);
            LoadXml();
        }

        /// <summary>
        /// Any failure, such as a missing element making SelectSingleNode return null, shows the
        /// full exception text and stops adding items. Items already added stay in the list.
        /// </summary>
        void LoadXml()
        {
            try
            {
                var util = new ResUtils();
                var text = util.GetResourceTextFile("scripts.xml");
                var xml = new XmlDocument();
                xml.LoadXml(text);
                var scripts = xml.SelectNodes("/xml/scripts/script");

                foreach (XmlNode i in scripts)
                {
                    // Pads ids to two digits, so id 7 looks up Script_07_Title and
                    // Script_07_Description; a missing resource leaves the text null.
                    var id = i.SelectSingleNode("id").InnerText.PadLeft(2, '0');
                    var title = Properties.Resources.ResourceManager.GetString($"Script_{id}_Title");
                    var description = Properties.Resources.ResourceManager.GetString($"Script_{id}_Description");
                    // Items start as Disable unless their default element reads NotSelected.
                    var choice = EChoice.Disable;
                    var defaultNode = i.SelectSingleNode("default");
                    if (defaultNode != null && defaultNode.InnerText == "NotSelected")
                    {
                        choice = EChoice.DoNothing;
                    }
                    var disableScript = i.SelectSingleNode("disableScript").InnerText;
                    var enableScript = i.SelectSingleNode("enableScript").InnerText;
                    var scriptItem = new ScriptItem { Title = title, Description = description, DisableScript = disableScript, EnableScript = enableScript, };
                    var scriptVM = new ScriptItemViewModel(this, scriptItem);
                    scriptVM.Choice = choice;
                    Scripts.Add(scriptVM);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.ToString());
            }
        }
    }
}
