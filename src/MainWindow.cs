/*
 * Main window that binds to a new MainViewModel and lets that view model close it. A thread-pool
 * worker downloads a remote version document and shows an advertisement dialog if the document
 * contains one. It then compares the published version with the entry assembly's version and
 * offers a new-version dialog. Dialogs are created through Dispatcher.Invoke so that they live on
 * the UI thread. The worker blocks until each modal dialog closes, so the advertisement always
 * comes before the update notice.
 */
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Xml;
using System.Diagnostics;

namespace Talderia.PrivacyProtectionTool
{
    public partial class MainWindow : Window
    {
        enum ECheckForUpdate
        {
            UpToDate,
            ExistNewVersion,
            Error,
            Unknown,
        }
        public MainWindow()
        {
            InitializeComponent();
            var vm = new MainViewModel();
            vm.RequestClose = () => Close();
            this.DataContext = vm;

            // Running off the UI thread keeps a slow or failing download from delaying startup;
            // any exception is only traced.
            ThreadPool.QueueUserWorkItem(CheckForUpdate);
        }
        private void CheckForUpdate(object sender)
        {
            try
            {
                var versionXmlDocument = DownloadVersionXml();
                ShowAdvertisement(versionXmlDocument);
                ShowNewVersion(versionXmlDocument);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }
        }

        /// <summary>
        /// Shows the dialog only when the remote version is strictly newer; every other outcome
        /// returns silently.
        /// </summary>
        void ShowNewVersion(XmlDocument xmlDocument)
        {
            System.Version newVersion;
            var checkForUpdate = GetVersion(xmlDocument, out newVersion);
            switch (checkForUpdate)
            {
                case ECheckForUpdate.UpToDate:
                case ECheckForUpdate.Error:
                case ECheckForUpdate.Unknown:
                    return;
                case ECheckForUpdate.ExistNewVersion:
                    break;
                default:
                    return;
            }

            Dispatcher.Invoke(() =>
            {
                try
                {
                    var dialog = new NewVersionWindow
                    {
                        Owner = this,
                    };
                    var nvVM = new NewVersionWindowViewModel
                    {
                        NewVersion = newVersion,
                        CurrentVersion = Version,
                        RequestClose = () =>
                        {
                            dialog.Close();
                        },
                    };
                    dialog.DataContext = nvVM;
                    dialog.ShowDialog();
                }
                catch (Exception exp)
                {
                    Trace.WriteLine(exp);
                }
            });
        }

        ECheckForUpdate GetVersion(XmlDocument document, out System.Version newVersion)
        {
            try
            {
                var versionText = document.SelectSingleNode("/data/version").InnerText;
                newVersion = new System.Version(versionText);

                var currentVersion = Version;
                if (currentVersion == newVersion)
                {
                    return ECheckForUpdate.UpToDate;
                }
                else if (currentVersion < newVersion)
                {
                    return ECheckForUpdate.ExistNewVersion;
                }
                else
                {
                    return ECheckForUpdate.Unknown;
                }
            }
            catch
            {
                newVersion = new System.Version();
                return ECheckForUpdate.Error;
            }
        }

        void ShowAdvertisement(XmlDocument xmlDocument)
        {
            // The advertisement node is optional; its inner text is treated as HTML and shown in a
            // modal AdvertisementWindow.
            var advertisementNode = xmlDocument.SelectSingleNode("/data/advertisement");
            if (advertisementNode != null)
            {
                var html = advertisementNode.InnerText;
                this.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        var dialog = new AdvertisementWindow { Owner = this, };
                        dialog.NavigateToString(html);
                        dialog.ShowDialog();
                    }
                    catch (Exception exp)
                    {
                        Trace.WriteLine(exp);
                    }
                });
            }
        }

        private const string VERSION_XML_URL = "https://www.vendor.example/download/spptw10/version.xml";
        XmlDocument DownloadVersionXml()
        {
            string xml;
            using (var wc = new WebClient())
            {
                xml = wc.DownloadString(VERSION_XML_URL);
            }
            var document = new XmlDocument();
            // With no resolver, the parser does not fetch external entities or DTDs referenced by
            // the downloaded text.
            document.XmlResolver = null;
            document.LoadXml(xml);
            return document;
        }

        /// <summary>
        /// Version of the entry assembly, used both for the comparison and as the current version
        /// shown in the dialog.
        /// </summary>
        public Version Version
        {
            get
            {
                return Assembly.GetEntryAssembly().GetName().Version;
            }
        }
    }
}
