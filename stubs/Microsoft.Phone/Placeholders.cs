// Stand-in placeholders: the app's files name these namespaces in using lines only.
namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}

namespace System.Windows.Documents
{
    public class Run
    {
    }
}
