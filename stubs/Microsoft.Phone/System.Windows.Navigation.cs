// Stand-in for the Windows Phone runtime's navigation types that the app uses.
using Microsoft.Phone.Controls;

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source) => frame.Navigate(source);

        public void GoBack() => frame.GoBack();
    }

    public class NavigationContext
    {
        public IDictionary<string, string> QueryString { get; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// Carries no Uri or Content here, unlike the Windows Phone NavigationEventArgs.
    /// </summary>
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public Exception Exception { get; internal set; }

        public bool Handled { get; set; }
    }
}
