/*
 * Headless UI tests that build each view with its real view model, drive it through controls or
 * commands, and check what appears. Each test pumps the UI dispatcher with RunJobs after an action
 * so bindings and commands take effect before asserting. Dialog tests show a dialog over a
 * throwaway owner window. They then check that the task from ShowDialog has completed with the
 * expected result.
 */
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.ReactiveUI;
using Avalonia.Threading;
using Sims1WidescreenPatcher.Core.Models;
using Sims1WidescreenPatcher.Core.ViewModels;
using Sims1WidescreenPatcher.Example;
using Sims1WidescreenPatcher.UI.Dialogs;
using Sims1WidescreenPatcher.UI.Tabs;
using Sims1WidescreenPatcher.UI.UserControls;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(Sims1WidescreenPatcher.Tests.ViewsTests))]

namespace Sims1WidescreenPatcher.Tests
{
    public class ViewsTests
    {
        /// <summary>
        /// The assembly attribute above names this class, so the test framework starts the App type
        /// on the headless platform with ReactiveUI.
        /// </summary>
        public static AppBuilder BuildAvaloniaApp() =>
            AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions()).UseReactiveUI();

        private static Window ShowOwner(Control? content = null)
        {
            var owner = new Window { Content = content };
            owner.Show();
            // Runs queued UI work so the window and its content exist before the test looks
            // inside.
            Dispatcher.UIThread.RunJobs();
            return owner;
        }

        /// <summary>
        /// Single throws when zero or several controls match, so each lookup also asserts exactly
        /// one match.
        /// </summary>
        private static T Find<T>(Control root, System.Func<T, bool> match) where T : Control =>
            root.GetLogicalDescendants().OfType<T>().Single(match);

        private static (CustomResolutionDialog, Task<Resolution?>) ShowResolutionDialog(string width, string height)
        {
            var dialog = new CustomResolutionDialog { ViewModel = new CustomResolutionDialogViewModel() };
            // Not awaited yet: the task stays pending until the dialog closes, and each test
            // awaits it afterwards.
            var result = dialog.ShowDialog<Resolution?>(ShowOwner());
            Dispatcher.UIThread.RunJobs();
            // Takes the first text box as width and the second as height, in logical tree order.
            var boxes = dialog.GetLogicalDescendants().OfType<TextBox>().ToList();
            boxes[0].Text = width;
            boxes[1].Text = height;
            Dispatcher.UIThread.RunJobs();
            return (dialog, result);
        }

        [AvaloniaFact]
        public async Task ResolutionDialog_ShowsAspectRatio_AndOkReturnsResolution()
        {
            var (dialog, result) = ShowResolutionDialog("1920", "1080");

            // 1920 and 1080 reduce by 120 to 16:9; finding that label is itself the assertion.
            Find<Label>(dialog, l => Equals(l.Content, "16:9"));
            Find<Button>(dialog, b => Equals(b.Content, "Ok")).Command!.Execute(null);
            Dispatcher.UIThread.RunJobs();

            // IsCompleted is checked before awaiting so a dialog left open fails the test instead
            // of hanging it.
            Assert.True(result.IsCompleted);
            Assert.Equal(new Resolution(1920, 1080), await result);
        }

        [AvaloniaFact]
        public async Task ResolutionDialog_InvalidWidth_ShowsUnknownRatio_OkDisabled_CancelReturnsNothing()
        {
            var (dialog, result) = ShowResolutionDialog("abc", "1080");

            // The test expects ??? when the width does not parse and AspectRatio is null.
            Find<Label>(dialog, l => Equals(l.Content, "???"));
            Assert.False(Find<Button>(dialog, b => Equals(b.Content, "Ok")).Command!.CanExecute(null));
            // Cancel is found by its name and clicked with a raised event rather than run through
            // a command.
            dialog.FindControl<Button>("CancelButton")!.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            Dispatcher.UIThread.RunJobs();

            Assert.True(result.IsCompleted);
            // A cancelled dialog completes with null rather than a resolution.
            Assert.Null(await result);
        }

        [AvaloniaFact]
        public async Task InformationDialog_ShowsTitleAndMessage_OkCloses()
        {
            var dialog = new CustomInformationDialog { ViewModel = new CustomInformationDialogViewModel("Title", "Message") };
            var closed = dialog.ShowDialog(ShowOwner());
            Dispatcher.UIThread.RunJobs();

            // The window title is expected to come from the view model's title.
            Assert.Equal("Title", dialog.Title);
            Find<Label>(dialog, l => Equals(l.Content, "Message"));
            Find<Button>(dialog, b => Equals(b.Content, "Ok")).RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            Dispatcher.UIThread.RunJobs();

            Assert.True(closed.IsCompleted);
            await closed;
        }

        [AvaloniaFact]
        public Task Notification_OkHidesIt()
        {
            var notification = new Notification();
            ShowOwner(notification);
            // The named canvas carries the notification's visibility, so it is what the test
            // checks.
            var canvas = notification.FindControl<Canvas>("Canvas")!;
            Assert.True(canvas.IsVisible);

            // Ok is picked as the only button whose content is a TextBlock.
            Find<Button>(notification, b => b.Content is TextBlock).Command!.Execute(null);
            Dispatcher.UIThread.RunJobs();

            Assert.False(canvas.IsVisible);
            return Task.CompletedTask;
        }

        [AvaloniaFact]
        public Task ExtrasTab_TickShowsApply_ApplyHidesIt_DisabledOption()
        {
            var viewModel = new ExtrasTabViewModel();
            var tab = new ExtrasTab { ViewModel = viewModel };
            ShowOwner(tab);
            var checkBox = Find<CheckBox>(tab, _ => true);
            var apply = Find<Button>(tab, b => Equals(b.Content, "Apply"));
            // Apply starts hidden because unchecked and not applied agree.
            Assert.False(apply.IsVisible);

            // The checkbox binding carries IsChecked into the view model, which the next assertion
            // checks.
            checkBox.IsChecked = true;
            Tick();
            Assert.True(viewModel.UnlockCheatsViewModel.Checked);
            Assert.True(apply.IsVisible);

            // Applying sets Applied to true to match the checkbox, so the two agree and the button
            // hides.
            apply.Command!.Execute(null);
            Tick();
            Assert.False(apply.IsVisible);

            // Disabling in the view model must reach the checkbox through its binding.
            viewModel.UnlockCheatsViewModel.IsEnabled = false;
            Dispatcher.UIThread.RunJobs();
            Assert.False(checkBox.IsEffectivelyEnabled);
            return Task.CompletedTask;
        }

        // Lets the Apply button's 0.2 s style animations run to their end.
        private static void Tick()
        {
            Dispatcher.UIThread.RunJobs();
            AvaloniaHeadlessPlatform.ForceRenderTimerTick();
            // Real time has to pass between the two render ticks; 300 ms outlasts the 0.2 s
            // animations.
            System.Threading.Thread.Sleep(300);
            AvaloniaHeadlessPlatform.ForceRenderTimerTick();
            Dispatcher.UIThread.RunJobs();
        }
    }
}
