/*
 * Holds one category for the main list: its display name and image path.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Food_grams1
{
    public class fenlei
    {
        public string foodfenlei { get; set; }
        public string foodpic { get; set; }
    }
}
