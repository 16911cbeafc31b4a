/*
 * Turns two text fields into a resolution, and each edit re-parses both fields. That parse drives
 * both the aspect ratio text and whether Ok can run. Ok returns the parsed Resolution. AspectRatio
 * is null whenever either field is not a positive integer.
 */
using System.Reactive;
using System.Reactive.Linq;
using ReactiveUI;
using Sims1WidescreenPatcher.Core.Models;

namespace Sims1WidescreenPatcher.Core.ViewModels
{
    public class CustomResolutionDialogViewModel : ReactiveObject
    {
        private string _width = "";
        private string _height = "";
        private readonly ObservableAsPropertyHelper<string?> _aspectRatio;

        public CustomResolutionDialogViewModel()
        {
            var resolution = this.WhenAnyValue(x => x.Width, x => x.Height, Parse);
            _aspectRatio = resolution
                .Select(r => r is null ? null : $"{r.Width / Gcd(r.Width, r.Height)}:{r.Height / Gcd(r.Width, r.Height)}")
                .ToProperty(this, x => x.AspectRatio);
            // The null-forgiving parse is safe here because the can-execute stream allows running
            // only when the parse succeeded.
            OkCommand = ReactiveCommand.Create(() => Parse(Width, Height)!, resolution.Select(r => r is not null));
        }

        public string Width
        {
            get => _width;
            set => this.RaiseAndSetIfChanged(ref _width, value);
        }

        public string Height
        {
            get => _height;
            set => this.RaiseAndSetIfChanged(ref _height, value);
        }

        public string? AspectRatio => _aspectRatio.Value;

        public ReactiveCommand<Unit, Resolution> OkCommand { get; }

        private static Resolution? Parse(string width, string height)
        {
            // Zero, negative or non-numeric input gives null, which also keeps Gcd from returning
            // zero as a divisor.
            return int.TryParse(width, out var w) && int.TryParse(height, out var h) && w > 0 && h > 0
                ? new Resolution(w, h)
                : null;
        }

        private static int Gcd(int a, int b)
        {
            // Euclid's algorithm: 1920,1080 then 1080,840, 840,240, 240,120, 120,0, giving 120.
            return b == 0 ? a : Gcd(b, a % b);
        }
    }
}
