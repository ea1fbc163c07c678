// Stand-in for the Windows Phone application service: the phone raises its lifetime events.
namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;

        internal void OnLaunching() => Launching?.Invoke(this, new LaunchingEventArgs());

        internal void OnClosing() => Closing?.Invoke(this, new ClosingEventArgs());
    }

    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    /// <summary>Named by the pages' XAML (SystemTray.IsVisible); the headless phone has no tray.</summary>
    public static class SystemTray
    {
    }
}
