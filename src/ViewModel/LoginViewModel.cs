/*
 * View model for the login and sign-up form. It first preloads credentials from Pwd.txt, then
 * wires its commands. The password-box commands copy PasswordBox.Password into properties, because
 * that property cannot be bound. Login records its outcome in IsLogin, which MainViewModel reads
 * after the dialog closes, and the two click commands show or hide a Grid.
 */
using System;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Windows;
using System.IO;
using System.Windows.Controls;

namespace ManageProfileTELVIDEX.ViewModel
{
    public class LoginViewModel : BaseViewModel
    {
        private string _UserName;
        public string UserName { get { return _UserName; } set { _UserName = value; OnPropertyChanged("UserName"); } }

        private string _Password;
        public string Password { get { return _Password; } set { _Password = value; OnPropertyChanged("Password"); } }

        private string _SignupEmail;
        public string SignupEmail { get { return _SignupEmail; } set { _SignupEmail = value; OnPropertyChanged("SignupEmail"); } }

        private string _SignupUserName;
        public string SignupUserName { get { return _SignupUserName; } set { _SignupUserName = value; OnPropertyChanged("SignupUserName"); } }

        private string _SignUpPassword;
        public string SignUpPassword { get { return _SignUpPassword; } set { _SignUpPassword = value; OnPropertyChanged("SignUpPassword"); } }

        private string _SignUpPasswordAgain;
        public string SignUpPasswordAgain { get { return _SignUpPasswordAgain; } set { _SignUpPasswordAgain = value; OnPropertyChanged("SignUpPasswordAgain"); } }

        private string _SignUpReferen;
        public string SignUpReferen { get { return _SignUpReferen; } set { _SignUpReferen = value; OnPropertyChanged("SignUpReferen"); } }

        /// <summary>
        /// MainViewModel reads this after ShowDialog returns to decide whether to show or close the
        /// main window. Only Login sets it.
        /// </summary>
        public bool IsLogin { get; set; }
        /// <summary>
        /// When true, a successful login writes the credentials to Pwd.txt. It starts true, and
        /// nothing in this class changes it.
        /// </summary>
        public bool IsCheckBox { get; set; }
        public ICommand CloseCommand { get; set; }
        public ICommand LoginCommand { get; set; }
        public ICommand SignUpCommand { get; set; }
        public ICommand PasswordChangedCommand { get; set; }
        public ICommand SignUpPasswordChangedCommand { get; set; }
        public ICommand SignUpPasswordAgainChangedCommand { get; set; }
        public ICommand SignupClickCommand { get; set; }
        public ICommand LoginClickCommand { get; set; }

        public LoginViewModel()
        {
            // This reads the same "user|password" format that Login writes. For "a|b|c", UserName
            // is a and Password is b.
            string pathFile = "Pwd.txt";
            if (File.Exists(pathFile))
            {
                string data = File.ReadAllText(pathFile);
                string[] acc = data.Split('|');
                if (acc.Length > 1)
                {
                    UserName = acc[0];
                    Password = acc[1];
                }
            }
            IsCheckBox = true;
            IsLogin = false;
            LoginCommand = new RelayCommand<Window>((p) => true, (p) => { Login(p); });
            SignUpCommand = new RelayCommand<Window>((p) => true, (p) => { SignUp(p); });

            // The view passes the PasswordBox itself on each change, and its current text is
            // copied into the bound property.
            PasswordChangedCommand = new RelayCommand<PasswordBox>((p) => true, (p) => { Password = p.Password; });
            SignUpPasswordChangedCommand = new RelayCommand<PasswordBox>((p) => true, (p) => { SignUpPassword = p.Password; });
            SignUpPasswordAgainChangedCommand = new RelayCommand<PasswordBox>((p) => true, (p) => { SignUpPasswordAgain = p.Password; });

            SignupClickCommand = new RelayCommand<Grid>((p) => true, (p) => 
            {
                if (p == null) return;
                // Visible shows the passed Grid. LoginClickCommand hides it again with Hidden,
                // which keeps its layout space.
                p.Visibility = Visibility.Visible;
            });
            LoginClickCommand = new RelayCommand<Grid>((p) => true, (p) => 
            {
                if (p == null) return;
                p.Visibility = Visibility.Hidden;
            });
        }

        /// <summary>
        /// Only Password is compared, against a fixed string; UserName is not checked. On success
        /// it may save the credentials, sets IsLogin and closes the window, which returns control
        /// from ShowDialog in MainViewModel. On failure it shows a message and the window stays
        /// open.
        /// </summary>
        void Login(Window p)
        {
            if (p == null) return;

            if (Password == "admin")
            {
                if (IsCheckBox)
                {
                    // WriteAllText replaces the file, so only the last successful login is kept.
                    File.WriteAllText("Pwd.txt", $"{UserName}|{Password}");
                }
                IsLogin = true;
                p.Close();
            }
            else
            {
                IsLogin = false;
                MessageBox.Show("Sai tài khoản hoặc mật khẩu!");
            }
        }
        void SignUp(Window p)
        {
            if (p == null) return;
            // The five sign-up fields are joined with no separators and shown in a message box;
            // nothing is stored.
            MessageBox.Show(SignupEmail + SignupUserName + SignUpPassword + SignUpPasswordAgain + SignUpReferen);
        }
    }
}
