/*
 * Drives the first wizard page. It exposes the parent's script list, reports whether any item is
 * set to Enable or Disable, and opens the license dialog. On confirmation it switches to step two
 * and starts script execution on a background task.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Talderia.PrivacyProtectionTool
{
    public class Step1VM : ViewModelBase
    {
        MainViewModel _parent;
        public Step1VM(MainViewModel parent)
        {
            _parent = parent;
        }

        ICommand _okCommand;
        public ICommand OkCommand
        {
            get
            {
                if (_okCommand == null)
                {
                    _okCommand = new RelayCommand(OkAction);
                }
                return _okCommand;
            }
        }
        public ObservableCollection<ScriptItemViewModel> Scripts { get { return _parent.Scripts; } }

        /// <summary>
        /// Recomputed on every read. ScriptItemViewModel calls RefreshButton after each choice
        /// change so that bound controls query it again.
        /// </summary>
        public bool IsCheckedAny { get { return Scripts.Any(x => x.Choice == EChoice.Enable || x.Choice == EChoice.Disable); } }

        ICommand _openLicenceCommand;
        public ICommand OpenLicenceCommand
        {
            get
            {
                if (_openLicenceCommand == null)
                {
                    _openLicenceCommand = new RelayCommand(OpenLicenceAction);
                }
                return _openLicenceCommand;
            }
        }

        private void OkAction()
        {
            // Switches the page before the task starts, so the progress page is visible while
            // scripts run.
            _parent.CurrentPage = EAddCloudLocationStep.Step2;
            // Runs on a background task so the window stays responsive during PowerShell
            // execution.
            Task.Factory.StartNew(_parent.Step2VM.RunScripts);
        }

        public void RefreshButton()
        {
            RaisePropertyChanged(() => IsCheckedAny);
        }

        void OpenLicenceAction()
        {
            var dialog = new EulaWindow
            {
                Owner = Application.Current.MainWindow,
            };
            dialog.ShowDialog();
        }
    }
}
