/*
 * Immutable width and height; record equality compares both, which the tests rely on.
 */
namespace Sims1WidescreenPatcher.Core.Models
{
    public record Resolution(int Width, int Height);
}
