/*
 * Window that closes itself when the view model's OK command emits, passing the emitted value back
 * as the dialog result, while Cancel closes it with no result.
 */
using System;
using Avalonia.Interactivity;
using Avalonia.ReactiveUI;
using ReactiveUI;
using Sims1WidescreenPatcher.Core.ViewModels;
using System.Reactive;

namespace Sims1WidescreenPatcher.UI.Dialogs
{
    public partial class CustomResolutionDialog : ReactiveWindow<CustomResolutionDialogViewModel>
    {
        public CustomResolutionDialog()
        {
            InitializeComponent();

            this.WhenActivated(disposables =>
            {
                if (ViewModel != null)
                {
                    // Disposed on deactivation, so the subscription doesn't outlive the window.
                    disposables(ViewModel.OkCommand.Subscribe(Close));
                }
            });
        }

        private void CancelButton_OnClick(object? sender, RoutedEventArgs e)
        {
            Close();
        }

    }

}
