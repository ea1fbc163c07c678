/*
 * Holds one matched entry for the detail list: its content1 and content2 text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Food_grams1
{
    public class fooddata
    {
        public string foodtyppe { get; set; }
        public string fooddetail { get; set; }
    }
}
