/*
 * Dialog that shows the license text, backed by a view model that loads it from an embedded
 * resource.
 */
using System.Windows;

namespace Talderia.PrivacyProtectionTool
{
    /// <summary>
    /// EulaWindow.xaml 的交互逻辑
    /// </summary>
    public partial class EulaWindow : Window
    {
        public EulaWindow()
        {
            InitializeComponent();
            this.DataContext = new EulaWindowViewModel();
        }
    }
}
