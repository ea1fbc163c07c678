// Stand-in for the Windows Phone runtime's System.Windows types that the app uses; headless, nothing is drawn.
using System.Collections;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public FrameworkElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public SilverlightHost Host { get; } = new SilverlightHost();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>Reads the XAML embedded in the component's assembly and applies it to the component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            Xaml.Build(component, Xaml.Read(component.GetType().Assembly, path.Substring(path.IndexOf(";component/") + 11)), component);
        }

        /// <summary>Offers an exception to the app's handlers; true when one of them handled it.</summary>
        internal bool OnUnhandledException(Exception exception)
        {
            var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            UnhandledException?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; internal set; }

        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class FrameworkElement
    {
        /// <summary>The elements that this element's XAML made, in document order.</summary>
        internal readonly List<FrameworkElement> Elements = new();

        public string Name { get; set; }

        public event EventHandler<RoutedEventArgs> Loaded;

        public object FindName(string name) => Elements.FirstOrDefault(e => e.Name == name);

        internal void OnLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());
    }
}
