using System.Windows;
using AlleLix.CustomControl.loader;
using AlleLix.ViewModel;

namespace AlleLix
{
    /// <summary>
    /// The general inputs window. Its outer grid is handed to UIHelper so that the loader can be
    /// laid over it while the drawings are made.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new GeneralInputsViewModel();
            UIHelper.MainWindowBaseGrid = MainGrid;
        }
    }
}
