/*
 * Hosts a window whose embedded browser control renders an HTML string handed in by the caller
 * rather than loading a page from an address.
 */
using System.Windows;

namespace Talderia.PrivacyProtectionTool
{
    /// <summary>
    /// AdvertisementWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AdvertisementWindow : Window
    {
        public AdvertisementWindow()
        {
            InitializeComponent();
        }
        public void NavigateToString(string htmlText)
        {
            webBrowser.NavigateToString(htmlText);
        }
    }
}
