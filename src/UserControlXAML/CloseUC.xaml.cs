/*
 * User control for window caption buttons. It creates its own CloseUCViewModel and sets it as both
 * DataContext and Viewmodel, so bindings and code reach the same instance.
 */
using ManageProfileTELVIDEX.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ManageProfileTELVIDEX.UserControlXAML
{
    /// <summary>
    /// Interaction logic for CloseUC.xaml
    /// </summary>
    public partial class CloseUC : UserControl
    {
        public CloseUCViewModel Viewmodel { get; set; }
        public CloseUC()
        {
            InitializeComponent();
            this.DataContext = Viewmodel = new CloseUCViewModel();
        }
    }
}
