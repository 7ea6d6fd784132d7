/*
 * Main launcher window code-behind; constructing it loads the XAML-defined layout.
 */
using LauncherCore;
using System.Windows;
using System.Windows.Controls;

namespace Launcher {
    public partial class MainWindow:Window {
        public MainWindow() {
            InitializeComponent();
        }
    }
}
