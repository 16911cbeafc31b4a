/*
 * What an extras tab view binds to: checkbox state, Apply visibility and the Apply command.
 */
using System.Reactive;
using ReactiveUI;
using Sims1WidescreenPatcher.Core.ViewModels;

namespace Sims1WidescreenPatcher.Core.Tabs
{
    public interface IExtrasTabViewModel
    {
        CheckboxViewModel UnlockCheatsViewModel { get; }
        bool ApplyBtnVisible { get; }
        ReactiveCommand<Unit, Unit> ApplyCommand { get; }
    }
}
