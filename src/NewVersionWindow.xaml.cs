/*
 * Modal new-release dialog; MainWindow sets its owner and data context before showing it.
 */
using System.Windows;

namespace Talderia.PrivacyProtectionTool
{
    /// <summary>
    /// NewVersionWindow.xaml 的交互逻辑
    /// </summary>
    public partial class NewVersionWindow : Window
    {
        public NewVersionWindow()
        {
            InitializeComponent();
        }
    }
}
