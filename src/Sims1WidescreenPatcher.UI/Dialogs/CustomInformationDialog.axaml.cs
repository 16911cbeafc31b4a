/*
 * Code-behind for a reactive dialog window tied to CustomInformationDialogViewModel, which closes
 * itself when its button handler runs.
 */
using Avalonia.ReactiveUI;
using Sims1WidescreenPatcher.Core.ViewModels;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace Sims1WidescreenPatcher.UI.Dialogs
{
    public partial class CustomInformationDialog : ReactiveWindow<CustomInformationDialogViewModel>
    {
        public CustomInformationDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Calls Close with no argument, so the dialog ends without passing back a result value.
        /// </summary>
        private void Button_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
