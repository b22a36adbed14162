/*
 * Code-behind for the first wizard page view, only loading its markup.
 */
using System.Windows.Controls;

namespace Talderia.PrivacyProtectionTool
{
    /// <summary>
    /// Step1.xaml 的交互逻辑
    /// </summary>
    public partial class Step1 : UserControl
    {
        public Step1()
        {
            InitializeComponent();
        }
    }
}
