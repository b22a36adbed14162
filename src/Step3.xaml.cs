/*
 * Code-behind for the third wizard page view, only loading its markup.
 */
using System.Windows.Controls;

namespace Talderia.PrivacyProtectionTool
{
    /// <summary>
    /// Step3.xaml 的交互逻辑
    /// </summary>
    public partial class Step3 : UserControl
    {
        public Step3()
        {
            InitializeComponent();
        }
    }
}
