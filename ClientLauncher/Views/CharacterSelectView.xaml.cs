/*
 * WPF user control code-behind; the constructor only loads the compiled XAML markup.
 */
using ClientLauncher.ViewModels;
using System.Windows.Controls;

namespace ClientLauncher.Views
{
    public partial class CharacterSelectView : UserControl
    {
        public CharacterSelectView()
        {
            InitializeComponent();
        }
    }
}
