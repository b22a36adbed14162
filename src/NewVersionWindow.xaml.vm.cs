/*
 * Backs the new-release dialog with the current and new versions that MainWindow sets. It offers a
 * command that opens the download page through the shell and a close command that invokes the
 * RequestClose delegate supplied by the window.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace Talderia.PrivacyProtectionTool
{
    public class NewVersionWindowViewModel : ViewModelBase
    {

        private const string DOWNLOAD_NEW_VERSION_URI = "https://www.vendor.example/privacyprotectiontool?utm_source=SPPTW10&utm_medium=software&utm_campaign=checkforupdate";
        public Version CurrentVersion { get; set; }
        public Version NewVersion { get; set; }

        public Action RequestClose { get; set; }

        private ICommand _moreInfoCommand;
        /// <summary>
        /// Both commands are created lazily on first access and reused afterwards.
        /// </summary>
        public ICommand MoreInfoCommand
        {
            get
            {
                if (_moreInfoCommand == null)
                {
                    _moreInfoCommand = new RelayCommand(MoreInfoAction);
                }
                return _moreInfoCommand;
            }
        }

        private ICommand _closeCommand;
        public ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                {
                    // RequestClose must be set before this command runs; MainWindow assigns it
                    // when it builds the view model.
                    _closeCommand = new RelayCommand(() => RequestClose());
                }
                return _closeCommand;
            }
        }

        private void MoreInfoAction()
        {
            try
            {
                // Passing a URL to Process.Start hands it to the default handler; failure is only
                // traced, not shown.
                Process.Start(DOWNLOAD_NEW_VERSION_URI);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }
        }
    }
}
