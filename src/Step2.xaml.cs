/*
 * Code-behind for the second wizard page view, only loading its markup.
 */
using System.Windows.Controls;

namespace Talderia.PrivacyProtectionTool
{
    /// <summary>
    /// Step2.xaml 的交互逻辑
    /// </summary>
    public partial class Step2 : UserControl
    {
        public Step2()
        {
            InitializeComponent();
        }
    }
}
