/*
 * Code-behind for the login window: when it is built, it fills the username and password controls
 * from the first two '|'-separated fields of Pwd.txt in the working directory, if that file
 * exists. It also lets the window be dragged with the left mouse button.
 */
using ManageProfileTELVIDEX.ViewModel;
using MaterialDesignThemes.Wpf;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ManageProfileTELVIDEX
{
    /// <summary>
    /// Interaction logic for MainLogin.xaml
    /// </summary>
    public partial class MainLogin : Window
    {
        public MainLogin()
        {
            InitializeComponent();
            string pathFile = "Pwd.txt";

            if (File.Exists(pathFile))
            {
                string data = File.ReadAllText(pathFile);
                string[] acc = data.Split('|');
                // At least two fields are needed: "bob|pw" fills bob and pw, while text with no
                // '|' leaves both controls empty.
                if(acc.Length > 1)
                {
                    UsernameLogin.Text = acc[0];
                    PasswordBoxLogin.Password = acc[1];
                }
            }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is held down, so other buttons are
            // ignored.
            if(e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
