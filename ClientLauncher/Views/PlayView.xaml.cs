/*
 * Code-behind whose constructor only builds this user control from its XAML markup.
 */
using ClientLauncher.ViewModels;
using System.Windows.Controls;

namespace ClientLauncher.Views
{
    public partial class PlayView : UserControl
    {
        public PlayView()
        {
            InitializeComponent();
        }
    }
}
