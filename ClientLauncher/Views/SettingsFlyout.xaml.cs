/*
 * Constructing this user control loads its XAML layout; it has no other code-behind behavior.
 */
using ClientLauncher.ViewModels;
using System.Windows.Controls;

namespace ClientLauncher.Views
{
    public partial class SettingsFlyout : UserControl
    {
        public SettingsFlyout()
        {
            InitializeComponent();
        }
    }
}
