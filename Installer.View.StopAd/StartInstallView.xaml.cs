using System.Windows.Controls;

namespace Installer.View.StopAd
{
    /// <summary>
    /// Interaction logic for StartInstallView.xaml
    /// </summary>
    public partial class StartInstallView : UserControl
    {
        public StartInstallView()
        {
            // Loads the XAML; the named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
