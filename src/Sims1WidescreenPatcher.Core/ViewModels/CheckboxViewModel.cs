/*
 * Bindable state for one checkbox with a fixed label. Checked and IsEnabled raise change
 * notifications only when their value changes.
 */
using ReactiveUI;

namespace Sims1WidescreenPatcher.Core.ViewModels
{
    public class CheckboxViewModel : ReactiveObject
    {
        private bool _checked;
        /// <summary>
        /// Starts enabled; setting false disables the bound box.
        /// </summary>
        private bool _isEnabled = true;

        public CheckboxViewModel(string label)
        {
            Label = label;
        }

        public string Label { get; }

        public bool Checked
        {
            get => _checked;
            set => this.RaiseAndSetIfChanged(ref _checked, value);
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set => this.RaiseAndSetIfChanged(ref _isEnabled, value);
        }
    }
}
