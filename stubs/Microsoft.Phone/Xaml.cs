// Stand-in for the Windows Phone runtime's XAML reader, headless: it makes the elements that the stand-in
// knows, names them (x:Name), sets string properties, hooks events to the component's handlers and keeps
// a DataTemplate's bindings; styles, theme resources and layout are ignored.
using System.Collections;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>The root element of the XAML embedded under that name, or null when there is none.</summary>
        internal static XElement Read(Assembly assembly, string name)
        {
            using Stream stream = assembly.GetManifestResourceStream(name);
            return stream == null ? null : XDocument.Load(stream).Root;
        }

        internal static void Build(object component, XElement element, object target)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                EventInfo e = target.GetType().GetEvent(attribute.Name.LocalName);
                if (e == null)
                {
                    // Only string-typed properties are set here, and an attribute naming another
                    // kind of property, or no member at all, is dropped without notice; the
                    // Windows Phone XAML parser converts such values and throws XamlParseException
                    // on unknown members.
                    target.GetType().GetProperty(attribute.Name.LocalName, typeof(string))?.SetValue(target, attribute.Value);
                    continue;
                }
                MethodInfo handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?? throw new InvalidOperationException(component.GetType() + " has no handler " + attribute.Value + " for " + e.Name);
                e.AddEventHandler(target, Delegate.CreateDelegate(e.EventHandlerType, component, handler));
            }
            foreach (XElement child in element.Elements())
            {
                string[] names = child.Name.LocalName.Split('.');
                if (names.Length == 1)
                {
                    Create(component, child);
                    continue;
                }
                PropertyInfo property = target.GetType().GetProperty(names[1]);
                if (property == null)
                    continue;
                foreach (object value in child.Elements().Select(c => Create(component, c)))
                {
                    if (property.GetValue(target) is IList list)
                        list.Add(value);
                    else
                        property.SetValue(target, value);
                }
            }
        }

        static object Create(object component, XElement element)
        {
            string ns = element.Name.NamespaceName;
            Type type = typeof(Xaml).Assembly.GetType((ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls") + "." + element.Name.LocalName);
            if (type == null)
                return null;
            object value = Activator.CreateInstance(type);
            if (value is FrameworkElement made)
                (component as FrameworkElement)?.Elements.Add(made);
            if (value is DataTemplate template)
                template.Bindings = element.Descendants().Attributes().Where(a => a.Value.StartsWith("{Binding "))
                    .Select(a => (a.Parent.Name.LocalName, a.Value.Substring(9).TrimEnd('}').Trim())).ToList();
            else
                Build(component, element, value);
            return value;
        }
    }
}
