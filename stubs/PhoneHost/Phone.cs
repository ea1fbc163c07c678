// Stand-in for the phone itself, headless: it launches the app as the phone's OS would, shows what the
// app's RootVisual shows as text and takes taps, the Back key and links from standard input.
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Food_grams1;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

var phone = new Phone(Console.Out);
try
{
    phone.Start();
    for (string line; !phone.Closed && (line = Console.ReadLine()) != null;)
        phone.Do(line);
    if (!phone.Closed)
        phone.Close();
    return 0;
}
catch (Exception e)
{
    Console.Error.WriteLine(e);
    return 1;
}

public class Phone
{
    readonly TextWriter screen;
    App app;

    public Phone(TextWriter screen)
    {
        this.screen = screen;
    }

    public bool Closed { get; private set; }

    /// <summary>Makes App in the app's folder, raises Launching and opens the manifest's start page.</summary>
    public void Start()
    {
        Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(App).Assembly.Location));
        string start = (string)XDocument.Load("Properties/WMAppManifest.xml").Descendants()
            .First(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage");
        Step(() =>
        {
            app = new App();
            PhoneApplicationService.Current.OnLaunching();
            app.RootFrame.Navigate(new Uri("/" + start, UriKind.Relative));
        });
    }

    /// <summary>tap N: taps item N of the page's list; back: the Back key; open URI: a link to a page.</summary>
    public void Do(string command)
    {
        string[] words = command.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        Step(() =>
        {
            ListBox list = app.RootFrame.Content?.Elements.OfType<ListBox>().FirstOrDefault();
            if (words is ["tap", var n] && int.TryParse(n, out int index) && index >= 0 && index < list?.Items.Count)
                list.SelectedItem = list.Items[index];
            else if (words is ["back"] && app.RootFrame.CanGoBack)
                app.RootFrame.GoBack();
            else if (words is ["back"])
                OnClosing();
            else if (words is ["open", var uri])
                app.RootFrame.Navigate(new Uri(uri, UriKind.Relative));
            else
                screen.WriteLine("commands: tap N, back, open URI");
        });
    }

    /// <summary>Closes the app, as the end of input does.</summary>
    public void Close() => Step(OnClosing);

    void OnClosing()
    {
        PhoneApplicationService.Current.OnClosing();
        Closed = true;
    }

    /// <summary>Runs one step of the app, offers what it throws to Application.UnhandledException, then shows the screen.</summary>
    void Step(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            if (Application.Current?.OnUnhandledException(e) != true)
                throw;
        }
        if (!Closed && Application.Current.RootVisual is PhoneApplicationFrame { Content: { } page })
            Show(page);
    }

    void Show(FrameworkElement page)
    {
        foreach (TextBlock text in page.Elements.OfType<TextBlock>())
            screen.WriteLine(text.Text);
        foreach (ListBox list in page.Elements.OfType<ListBox>())
        {
            for (int i = 0; i < list.Items.Count; i++)
                screen.WriteLine($"{i,2} " + string.Join(" ", list.ItemTemplate.Bindings.Select(b => Render(b.Element, list.Items[i].GetType().GetProperty(b.Path)?.GetValue(list.Items[i])))));
        }
    }

    static string Render(string element, object value) =>
        element != "Image" ? value + "" : File.Exists(value + "") ? $"[{value}]" : $"[{value} missing]";
}
