/*
 * Avalonia view whose ReactiveUserControl base types its ViewModel as IExtrasTabViewModel; the
 * constructor only loads the paired markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.ReactiveUI;
using Avalonia.Threading;
using Sims1WidescreenPatcher.Core.Tabs;
using ReactiveUI;
using System.Reactive.Linq;
using Avalonia.Markup.Xaml;

namespace Sims1WidescreenPatcher.UI.Tabs
{
    public partial class ExtrasTab : ReactiveUserControl<IExtrasTabViewModel>
    {
        public ExtrasTab()
        {
            // Builds the controls declared in the markup, so they exist before any binding touches
            // them.
            InitializeComponent();
        }
    }
}
