/*
 * Shows the Foods.xml entries for one category: it reads the category from the names query value,
 * shows it as the page title, collects content1 and content2 from each datas element whose name
 * matches, and binds them to l1 in file order.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace Food_grams1
{
    public partial class detail : PhoneApplicationPage
    {
        public detail()
        {
            InitializeComponent();
        }
        // A collection for fooddata objects
        public ObservableCollection<fooddata> foodCollection
        {
            get;
            private set;
        }
        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Get the value of title page.
            string foodfenlei = string.Empty;
            IDictionary<string, string> queryStrings = NavigationContext.QueryString;
            queryStrings.TryGetValue("names", out foodfenlei);
            // TryGetValue sets foodfenlei to null when names is absent; the page then goes back instead
            // of showing an empty list.
            if (foodfenlei != null)
            {
                PageTitle.Text = foodfenlei;

                //获取XML文件流
                XDocument xdoc = XDocument.Load("Foods.xml");

                // A fresh collection on every load keeps a return visit from stacking duplicate
                // entries; a category with no match leaves the list empty.
                foodCollection = new ObservableCollection<fooddata>();
                //查询所有节点元素  
                fooddata fd;
                foreach (XElement xe in xdoc.Element("Food").Descendants("datas"))
                {
                    // Trimming both sides lets surrounding whitespace differ; a datas element
                    // without name, content1 or content2 makes the Value access throw
                    // NullReferenceException.
                    if (foodfenlei.Trim() == xe.Element("name").Value.Trim())
                    {
                        fd= new fooddata();
                        fd.foodtyppe = xe.Element("content1").Value;
                        fd.fooddetail = xe.Element("content2").Value;
                        foodCollection.Add(fd);
                    }
                }
                l1.ItemsSource = foodCollection;

            }
            else
            {
                NavigationService.GoBack();
            }
        }
    }
}
