/*
 * Starts the application by pinning the working directory to the executable's folder. It then
 * opens the main window only when the operating system version is at least 6.2. On older systems
 * it shows a localized notice and shuts down.
 */
using Talderia.PrivacyProtectionTool.Properties;
using System;
using System.IO;
using System.Windows;

namespace Talderia.PrivacyProtectionTool
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            // Makes relative paths resolve against the install folder even when the program is
            // launched from elsewhere.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

            var osVersion = Environment.OSVersion;
            if (osVersion.Version >= new Version(6, 2))
            {
                var mainWindow = new MainWindow();
                mainWindow.Show();
            }
            else
            {
                MessageBox.Show(Talderia.PrivacyProtectionTool.Properties.Resources.MessageBox_RequireWindows81_Message, Talderia.PrivacyProtectionTool.Properties.Resources.MessageBox_RequireWindows81_Title, MessageBoxButton.OK, MessageBoxImage.Information);
                Shutdown();
            }
        }
    }
}
