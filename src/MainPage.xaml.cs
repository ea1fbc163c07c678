/*
 * Fills a fixed list of food categories, each pairing a display name with an image path built from
 * that name, and binds it to the lt1 list box. When the user picks a category, the page navigates
 * to detail.xaml and passes the name as the names query value, which the detail page uses to
 * filter Foods.xml. The flag set in the constructor gates the list setup in Loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Food_grams1
{
    public partial class MainPage : PhoneApplicationPage
    {
        // 构造函数
        public MainPage()
        {
            InitializeComponent();
            // Set before the first Loaded event, so the category list is filled the first time the
            // page appears.
            ifinit = true;
        }
        /// <summary>
        /// Only ever assigned true, in the constructor.
        /// </summary>
        bool ifinit;
        /// <summary>
        /// Plain List bound as ItemsSource; it raises no change notifications, so all items are
        /// added before binding.
        /// </summary>
        List<fenlei> fl = new List<fenlei>();
        /// <summary>
        /// Used only as a temporary; each category gets its own new instance, so list entries never
        /// share an object.
        /// </summary>
        fenlei flitem;
        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Because ifinit is never set false, this branch runs on every load.
            if (ifinit)
            {
                // 初始化数据。
                fl.Clear();
                // Clearing first keeps a repeated load from adding every category twice. Each
                // picture path is the name placed under pic/ with a .jpg suffix, so a category
                // named N expects an image at pic/N.jpg.
                flitem = new fenlei();
                flitem.foodfenlei = "猪";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "羊";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "牛";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "鹅";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "鸡";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "兔";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "狗";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "鱼";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "河、海鲜";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "蔬菜";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "蜂蜜";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "糖";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "茶";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "咖啡";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "豆浆";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "牛奶";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "汽水";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                flitem = new fenlei();
                flitem.foodfenlei = "酒";
                flitem.foodpic = "pic/" + flitem.foodfenlei + ".jpg";
                fl.Add(flitem);
                // Bound once all 18 categories are in, shown in the order they were added.
                lt1.ItemsSource = fl;             
            }                      
        }

        private void lt1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The direct cast assumes the handler is attached to a ListBox.
            ListBox listBox = (ListBox)sender;
            // The selection is cleared after navigating, so the same item can be tapped again; the
            // SelectionChanged that clearing raises gives null, which is skipped.
            fenlei ft = (fenlei)listBox.SelectedItem;
            if (ft != null)
            {
                // The name goes out unchanged as the names query value; detail.xaml reads it back
                // and compares it, trimmed, with each name element in Foods.xml, so category names
                // here must match the XML text.
                NavigationService.Navigate(new Uri("/detail.xaml?names=" + ft.foodfenlei, UriKind.Relative));
                listBox.SelectedItem = null;
            }
        }
    }
}
