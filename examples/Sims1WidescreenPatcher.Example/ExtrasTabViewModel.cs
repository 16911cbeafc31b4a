/*
 * Backs an extras tab with one Unlock Cheats checkbox. The Apply button shows only while the
 * checkbox differs from the last applied value. Apply copies the checkbox into Applied, which
 * hides the button again.
 */
using System;
using System.Reactive;
using ReactiveUI;
using Sims1WidescreenPatcher.Core.Tabs;
using Sims1WidescreenPatcher.Core.ViewModels;

namespace Sims1WidescreenPatcher.Example
{
    public class ExtrasTabViewModel : ReactiveObject, IExtrasTabViewModel
    {
        private bool _applied;
        private readonly ObservableAsPropertyHelper<bool> _applyBtnVisible;

        public ExtrasTabViewModel()
        {
            // Visible when the two values disagree, e.g. checked true with applied false gives
            // true.
            _applyBtnVisible = this.WhenAnyValue(x => x.UnlockCheatsViewModel.Checked, x => x.Applied, (c, a) => c != a)
                .ToProperty(this, x => x.ApplyBtnVisible);
            ApplyCommand = ReactiveCommand.Create(() =>
            {
                Applied = UnlockCheatsViewModel.Checked;
                Console.WriteLine($"Unlock Cheats applied: {(Applied ? "on" : "off")}");
            });
        }

        public CheckboxViewModel UnlockCheatsViewModel { get; } = new("Unlock Cheats");

        public bool Applied
        {
            get => _applied;
            private set => this.RaiseAndSetIfChanged(ref _applied, value);
        }

        public bool ApplyBtnVisible => _applyBtnVisible.Value;

        public ReactiveCommand<Unit, Unit> ApplyCommand { get; }
    }
}
