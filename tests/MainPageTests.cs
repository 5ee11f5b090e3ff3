using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Quarato.XMS.Silverlight.DiagramBuilder;
using Xunit;

// Starts the program as the Silverlight plug-in does and uses it through the ribbon.
public class MainPageTests
{
    private App app = new App();
    private MainPage page;

    public MainPageTests()
    {
        this.app.Start();
        this.page = (MainPage)this.app.RootVisual;
    }

    [Fact]
    public void StartShowsFontSizes()
    {
        ComboBox sizes = (ComboBox)this.page.FindName("ribbonComboBoxFontSize");
        Assert.Equal(new object[] { 8, 9, 10, 11, 12, 14, 16 }, sizes.Items.Select(item => ((ComboBoxItem)item).Tag));
    }

    [Fact]
    public void ErrorIsReportedToTheBrowserOnOneLine()
    {
        StringWriter error = new StringWriter();
        Console.SetError(error);
        this.app.Input(() => throw new InvalidOperationException("a \"b\\c\nd"));
        string report = error.ToString().TrimEnd();
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b\\\\c\\nd", report);
        Assert.EndsWith("\");", report);
        Assert.DoesNotContain("\n", report);
    }
}
