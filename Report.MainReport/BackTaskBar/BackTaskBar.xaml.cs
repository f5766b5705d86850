/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout, adding no
 * behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading; 
using System.Runtime.CompilerServices;

namespace Report.MainReport.BackTaskBar
{
    /// <summary>
    /// BackTaskBar.xaml 的交互逻辑   2015年5月16日16:47:28 添加显示
    /// </summary>
    public partial class BackTaskBar : UserControl
    {
        public BackTaskBar()
        {
            // Loads the XAML markup and connects named elements, which are unusable before this
            // call.
            InitializeComponent();
        }


    }
}
