/*
 * Starts a desktop Avalonia app with the Fluent theme and ReactiveUI. It builds one window that
 * stacks the notification, the extras tab and a button. The button opens the custom resolution
 * dialog and waits for its result. It then reports that result, or a cancel message, in an
 * information dialog owned by the same window.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.ReactiveUI;
using Avalonia.Themes.Fluent;
using Sims1WidescreenPatcher.Core.Models;
using Sims1WidescreenPatcher.Core.ViewModels;
using Sims1WidescreenPatcher.UI.Dialogs;
using Sims1WidescreenPatcher.UI.Tabs;
using Sims1WidescreenPatcher.UI.UserControls;

namespace Sims1WidescreenPatcher.Example
{
    // Plays the part of the patcher that uses the library: one window with its views.
    public class App : Application
    {
        public static void Main(string[] args) => BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

        public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UsePlatformDetect().UseReactiveUI();

        public override void Initialize() => Styles.Add(new FluentTheme());

        public override void OnFrameworkInitializationCompleted()
        {
            // The window is built only under a classic desktop lifetime; otherwise no main window
            // is set.
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            {
                var window = new Window { Title = "Sims 1 Widescreen Patcher views", Width = 450, Height = 300 };
                var button = new Button { Content = "Custom Resolution..." };
                button.Click += async (_, _) =>
                {
                    var dialog = new CustomResolutionDialog { ViewModel = new CustomResolutionDialogViewModel() };
                    // A null result means the dialog closed without a resolution, which the next
                    // line reports as Cancelled.
                    var resolution = await dialog.ShowDialog<Resolution?>(window);
                    var message = resolution is null ? "Cancelled" : $"You entered {resolution.Width}x{resolution.Height}";
                    await new CustomInformationDialog { ViewModel = new CustomInformationDialogViewModel("Custom Resolution", message) }
                        .ShowDialog(window);
                };
                // Order in the panel sets the top-to-bottom layout: notification, tab, then
                // button.
                window.Content = new StackPanel
                {
                    Children = { new Notification(), new ExtrasTab { ViewModel = new ExtrasTabViewModel() }, button }
                };
                desktop.MainWindow = window;
            }
            base.OnFrameworkInitializationCompleted();
        }
    }
}
