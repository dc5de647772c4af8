using System.Windows;

namespace ManageProfileTELVIDEX
{
    /// <summary>
    /// Interaction logic for test.xaml
    /// </summary>
    public partial class test : Window
    {
        /// <summary>
        /// The code-behind only loads the XAML and holds no logic.
        /// </summary>
        public test()
        {
            InitializeComponent();
        }
    }
}
