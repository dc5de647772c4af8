/*
 * View model for window caption buttons. Each window command receives the UserControl as its
 * parameter, climbs the logical Parent chain to the top element, and acts only if that element is
 * a Window. Close closes the window, while the minimize and maximize commands change WindowState.
 * The hover command receives a Button instead and paints it red.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace ManageProfileTELVIDEX.ViewModel
{
    public class CloseUCViewModel : BaseViewModel
    {
        public ICommand CloseWindownCommand { get; set; }
        public ICommand MinimizeWindownCommand { get; set; }
        public ICommand MaximizeWindownCommand { get; set; }
        public ICommand MouseHoverWindownCommand { get; set; }

        /// <summary>
        /// Every CanExecute here reports false for a null parameter, so a bound button stays
        /// disabled until a control is passed.
        /// </summary>
        public CloseUCViewModel()
        {
            // Close Window 
            CloseWindownCommand = new RelayCommand<UserControl>((p) => { return p == null ? false : true; }, (p) =>
            {
                var window = this.GetWindownParent(p);
                // The top element may not be a Window, for example when the control is not yet
                // placed in one; the command then does nothing.
                if (window is Window)
                {
                    (window as Window).Close();
                }
            });

            // Minimize Window
            MinimizeWindownCommand = new RelayCommand<UserControl>((p) => { return p == null ? false : true; }, (p) =>
            {
                var window = this.GetWindownParent(p);
                if (window is Window)
                {
                    if ((window as Window).WindowState != WindowState.Minimized)
                    {
                        (window as Window).WindowState = WindowState.Minimized;
                    }
                    else
                    {
                        (window as Window).WindowState = WindowState.Maximized;
                    }
                }
            });

            // Maximize Window 
            MaximizeWindownCommand = new RelayCommand<UserControl>((p) => { return p == null ? false : true; }, (p) =>
            {
                var window = this.GetWindownParent(p);

                if (window is Window)
                {
                    // This toggles state: Normal or Minimized becomes Maximized, and Maximized
                    // returns to Normal.
                    if ((window as Window).WindowState != WindowState.Maximized)
                    {
                        (window as Window).WindowState = WindowState.Maximized;
                    }
                    else
                    {
                        (window as Window).WindowState = WindowState.Normal;
                    }
                }
            });

            // Mouse Hover Window
            MouseHoverWindownCommand = new RelayCommand<Button>((p) => { return p == null ? false : true; }, (p) =>
            {
                // Only the background is set; nothing in this class sets it back.
                p.Background = Brushes.Red;
            });
        }

        /// <summary>
        /// Follows FrameworkElement.Parent, the logical parent, until it is null and returns the
        /// last element reached. For a control nested at any depth inside a Window, that element is
        /// the Window.
        /// </summary>
        private FrameworkElement GetWindownParent(UserControl p )
        {
            FrameworkElement framework = p;

            while (framework.Parent != null)
            {
                framework = framework.Parent as FrameworkElement;
            }

            return framework;
        }

    }
}
