using System.Windows;

namespace AlleLix
{
    /// <summary>
    /// Starts the program on the general inputs window (StartupUri in App.xaml).
    /// </summary>
    public partial class App : Application
    {
    }
}
