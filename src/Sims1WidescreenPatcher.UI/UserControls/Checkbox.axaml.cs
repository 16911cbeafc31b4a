/*
 * Code-behind for a checkbox user control; InitializeComponent loads its markup.
 */
using Avalonia.Controls;

namespace Sims1WidescreenPatcher.UI.UserControls
{
    public partial class Checkbox : UserControl
    {
        public Checkbox()
        {
            InitializeComponent();
        }
    }
}
