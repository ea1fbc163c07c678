// Stand-in for the Windows Phone runtime's controls that the app's XAML and code use; headless.
using System.Collections;
using System.Windows;

namespace System.Windows.Controls
{
    public class Grid : FrameworkElement
    {
    }

    public class StackPanel : FrameworkElement
    {
    }

    public class Image : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class DataTemplate
    {
        /// <summary>Each {Binding} of the template in order: the element that shows it and the bound path.</summary>
        internal List<(string Element, string Path)> Bindings = new();
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public class ListBox : FrameworkElement
    {
        IEnumerable itemsSource;
        object selectedItem;

        /// <summary>The items that the list took when ItemsSource was last set to another collection.</summary>
        internal List<object> Items = new();

        public DataTemplate ItemTemplate { get; set; }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                if (value == itemsSource)
                    return;
                itemsSource = value;
                Items = value.Cast<object>().ToList();
            }
        }

        public object SelectedItem
        {
            get => selectedItem;
            set
            {
                if (Equals(value, selectedItem))
                    return;
                selectedItem = value;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }
    }
}
