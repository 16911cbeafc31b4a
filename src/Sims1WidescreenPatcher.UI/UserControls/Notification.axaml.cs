/*
 * Avalonia user control whose constructor only loads its paired AXAML markup.
 */
using Avalonia.Controls;

namespace Sims1WidescreenPatcher.UI.UserControls
{
    public partial class Notification : UserControl
    {
        public Notification()
        {
            InitializeComponent();
        }
    }
}
