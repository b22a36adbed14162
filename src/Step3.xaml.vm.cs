/*
 * Backs the results page. It holds the ResItem list filled by Step2VM and a command that opens the
 * product web page through the shell. Its close command calls the parent's RequestClose, which the
 * main window sets to close itself.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Input;

namespace Talderia.PrivacyProtectionTool
{
    public class Step3VM : ViewModelBase
    {
        ObservableCollection<ResItem> _res = new ObservableCollection<ResItem>();
        public const string URI = "http://www.vendor.example/privacyprotectiontool?utm_source=SPPTW10&utm_medium=software&utm_campaign=homepage";

        MainViewModel _parent;
        public Step3VM(MainViewModel parent)
        {
            _parent = parent;
        }
        ICommand _closeCommand;
        public ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                {
                    _closeCommand = new RelayCommand(CloseAction);
                }
                return _closeCommand;
            }
        }

        /// <summary>
        /// The same collection instance lasts for the view model's lifetime; results accumulate and
        /// nothing here clears them.
        /// </summary>
        public ObservableCollection<ResItem> Res { get { return _res; } }

        ICommand _openWebCommand;
        public ICommand OpenWebCommand
        {
            get
            {
                if (_openWebCommand == null)
                {
                    _openWebCommand = new RelayCommand(OpenWebAction);
                }
                return _openWebCommand;
            }
        }

        void OpenWebAction()
        {
            try
            {
                Process.Start(URI);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }
        }
        /// <summary>
        /// Relies on MainWindow having set RequestClose, which it does before the wizard can reach
        /// this page.
        /// </summary>
        void CloseAction()
        {
            _parent.RequestClose();
        }
    }
}
