/*
 * View model that keeps the main window hidden until the login dialog succeeds, and lets the main
 * window be dragged.
 */
using System.Windows.Input;
using System.Windows;

namespace ManageProfileTELVIDEX.ViewModel
{
    public class MainViewModel : BaseViewModel
    {
        public ICommand LoadedWindowCommand { get; set; }
        public ICommand MouseDownWindowCommand { get; set; }

        public MainViewModel()
        {
            MouseDownWindowCommand = new RelayCommand<Window>((p) => { return p == null ? false : true; }, (p) =>
            {
                if (p == null)
                    return;
                p.DragMove();
            });

            // When the window loads, it hides itself and runs the login window modally.
            // Afterwards, IsLogin on the dialog's LoginViewModel decides whether the main window
            // is shown again or closed.
            LoadedWindowCommand = new RelayCommand<Window>((p) =>
            {
                return p == null ? false : true;
            },
            (p) =>
            {
                if (p == null)
                    return;
                p.Hide();
                MainLogin wLogin = new MainLogin();
                // ShowDialog blocks until the login window closes, so IsLogin is read only after
                // Login has run or the user has closed the dialog.
                wLogin.ShowDialog();

                var loginVM = wLogin.DataContext as LoginViewModel;
                if (loginVM.IsLogin)
                {
                    p.Show();
                }
                else
                {
                    p.Close();
                }
            });
        }
    }
}
