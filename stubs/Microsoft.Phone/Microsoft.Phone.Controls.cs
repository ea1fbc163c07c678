// Stand-in for the Windows Phone page and frame: the frame makes pages from the app's embedded XAML,
// keeps a back stack and raises the page's Loaded each time it is shown.
using System.Windows;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : FrameworkElement
    {
        public NavigationService NavigationService { get; internal set; }

        public NavigationContext NavigationContext { get; internal set; }
    }

    public class PhoneApplicationFrame : FrameworkElement
    {
        readonly Stack<PhoneApplicationPage> backStack = new();
        readonly NavigationService navigationService;

        public PhoneApplicationFrame()
        {
            navigationService = new NavigationService(this);
        }

        public PhoneApplicationPage Content { get; private set; }

        public bool CanGoBack => backStack.Count > 0;

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>Opens the page whose XAML the Uri's path names, with the Uri's query in its NavigationContext.</summary>
        public bool Navigate(Uri source)
        {
            // The page is read, made and shown, with its Loaded raised, before Navigate returns;
            // on Windows Phone navigation is asynchronous and Navigate returns before the new page
            // arrives.
            string[] parts = source.OriginalString.Split('?', 2);
            var assembly = Application.Current.GetType().Assembly;
            var root = Xaml.Read(assembly, parts[0].TrimStart('/'));
            if (root == null)
            {
                var failed = new NavigationFailedEventArgs { Exception = new InvalidOperationException("No page at " + source) };
                NavigationFailed?.Invoke(this, failed);
                if (!failed.Handled)
                    throw failed.Exception;
                return false;
            }
            var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType((string)root.Attribute(Xaml.X + "Class")));
            page.NavigationService = navigationService;
            page.NavigationContext = new NavigationContext();
            foreach (string[] pair in parts.Skip(1).SelectMany(query => query.Split('&')).Select(p => p.Split('=', 2)))
                page.NavigationContext.QueryString[Uri.UnescapeDataString(pair[0])] = Uri.UnescapeDataString(pair.Length > 1 ? pair[1] : "");
            if (Content != null)
                backStack.Push(Content);
            Show(page);
            return true;
        }

        public void GoBack() => Show(backStack.Pop());

        void Show(PhoneApplicationPage page)
        {
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
            page.OnLoaded();
        }
    }
}
