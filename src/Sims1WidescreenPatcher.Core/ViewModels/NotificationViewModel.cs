/*
 * Backs a dismissible notification that starts visible; Ok hides it. The wiki command opens the
 * project wiki through the operating system's shell.
 */
using System.Diagnostics;
using System.Reactive;
using ReactiveUI;

namespace Sims1WidescreenPatcher.Core.ViewModels
{
    public class NotificationViewModel : ReactiveObject
    {
        private const string WikiUrl = "https://github.com/FaithBeam/Sims-1-Complete-Collection-Widescreen-Patcher/wiki";
        private bool _isVisible = true;

        public NotificationViewModel()
        {
            OkCommand = ReactiveCommand.Create(() => { IsVisible = false; });
            // UseShellExecute makes the system open the link with its default handler instead of
            // running it as a program.
            WikiCommand = ReactiveCommand.Create(() => { Process.Start(new ProcessStartInfo(WikiUrl) { UseShellExecute = true }); });
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => this.RaiseAndSetIfChanged(ref _isVisible, value);
        }

        public ReactiveCommand<Unit, Unit> OkCommand { get; }
        public ReactiveCommand<Unit, Unit> WikiCommand { get; }
    }
}
