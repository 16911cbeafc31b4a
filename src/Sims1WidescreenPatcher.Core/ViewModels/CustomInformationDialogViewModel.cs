/*
 * Title and message for an information dialog, fixed at construction, so no change notifications.
 */
using ReactiveUI;

namespace Sims1WidescreenPatcher.Core.ViewModels
{
    public class CustomInformationDialogViewModel : ReactiveObject
    {
        public CustomInformationDialogViewModel(string title, string message)
        {
            Title = title;
            Message = message;
        }

        public string Title { get; }
        public string Message { get; }
    }
}
