using System.Windows.Controls;

namespace AlleLix.CustomControl.loader
{
    /// <summary>
    /// The busy indicator that UIHelper.StartLoader lays over the window: an indeterminate
    /// progress bar.
    /// </summary>
    public partial class loader : UserControl
    {
        public loader()
        {
            InitializeComponent();
        }
    }
}
