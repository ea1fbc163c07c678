/*
 * Drives the app through the headless Phone as a user would and checks the text it prints. Each
 * test gets a fresh instance, so the constructor launches a new phone and keeps the start screen
 * in list. After sends one command and returns only the lines written since the last read, because
 * Screen clears the writer after splitting it. Expected lines are built from Categories and from
 * Foods.xml.
 */
using System.Xml.Linq;

namespace Food_grams1.Tests;

/// <summary>The app's jobs, driven through the headless phone as a user would.</summary>
public class PhoneTests
{
    static readonly string[] Categories =
        ["猪", "羊", "牛", "鹅", "鸡", "兔", "狗", "鱼", "河、海鲜", "蔬菜", "蜂蜜", "糖", "茶", "咖啡", "豆浆", "牛奶", "汽水", "酒"];

    readonly StringWriter screen = new();
    readonly Phone phone;
    readonly string[] list;

    public PhoneTests()
    {
        phone = new Phone(screen);
        phone.Start();
        list = Screen();
    }

    string[] Screen()
    {
        string[] lines = screen.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        screen.GetStringBuilder().Clear();
        return lines;
    }

    string[] After(string command)
    {
        phone.Do(command);
        return Screen();
    }

    [Fact]
    public void Launch_ShowsTheCategoriesInOrderWithTheirPictures()
    {
        // Category 8, for instance, must print as " 8 [pic/河、海鲜.jpg] 河、海鲜", and a picture file
        // absent from the output folder would print with "missing" and fail the test.
        Assert.Equal(["Food grams", .. Categories.Select((name, i) => $"{i,2} [pic/{name}.jpg] {name}")], list);
    }

    [Fact]
    public void TappingACategory_ShowsItsEntriesFromFoodsXml_AndBackReturnsToTheList()
    {
        var entries = XDocument.Load("Foods.xml").Root.Elements("datas").Where(e => e.Element("name").Value == "河、海鲜")
            .Select((e, i) => $"{i,2} {e.Element("content1").Value} {e.Element("content2").Value}").ToArray();
        Assert.True(entries.Length > 1);

        Assert.Equal(["Food grams", "河、海鲜", .. entries], After("tap 8"));
        Assert.Equal(list, After("back"));
        Assert.False(phone.Closed);
        // With the back stack now empty, Back closes the app instead of navigating.
        After("back");
        Assert.True(phone.Closed);
    }

    [Fact]
    public void DetailWithoutACategory_GoesBackToTheList()
    {
        Assert.Equal(list, After("open /detail.xaml"));
    }

    [Fact]
    public void TheSameCategory_OpensAgainAfterBack()
    {
        Assert.Equal("猪", After("tap 0")[1]);
        After("back");
        Assert.Equal(["Food grams", "猪"], After("tap 0")[..2]);
    }
}
