using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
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

    private object Find(string name)
    {
        return this.page.FindName(name);
    }

    private void Click(string name)
    {
        ((ButtonBase)this.Find(name)).OnClick();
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

    [Fact]
    public void ChosenSymbolAppearsOnTheDiagram()
    {
        ListBox palette = (ListBox)this.Find("listBoxSymbolPalette");
        palette.SelectedItem = palette.Items[1];
        Assert.Equal("Ellipse", ((TextBlock)((Canvas)this.Find("diagramCanvas")).Children.Last()).Text);
    }

    [Fact]
    public void ZoomPanAndReset()
    {
        UIElement diagram = (UIElement)this.Find("DiagramAria");
        CompositeTransform view = (CompositeTransform)((Canvas)this.Find("diagramCanvas")).RenderTransform;
        this.Click("RibbonItemZoomIn");
        this.Click("RibbonItemZoomIn");
        this.Click("RibbonItemZoomOut");
        Assert.Equal(new[] { 1.25, 1.25 }, new[] { view.ScaleX, view.ScaleY });
        Point from = new Point { X = 10, Y = 10 }, to = new Point { X = 40, Y = 30 };
        diagram.Drag(from, to);
        Assert.Equal(0, view.TranslateX);
        ((ButtonBase)((ItemsControl)((ItemsControl)((ItemsControl)this.Find("ribbonDorvaRenDiagramBuilder")).Items[0]).Items[1]).Items[2]).OnClick();
        diagram.Drag(from, to);
        Assert.Equal(new double[] { 30, 20 }, new[] { view.TranslateX, view.TranslateY });
        this.Click("RibbonItemViewReset");
        view = (CompositeTransform)((Canvas)this.Find("diagramCanvas")).RenderTransform;
        Assert.Equal(new double[] { 1, 1, 0, 0 }, new[] { view.ScaleX, view.ScaleY, view.TranslateX, view.TranslateY });
    }

    [Theory]
    [InlineData("ribbonCheckBoxRulers", "rulersCanvas")]
    [InlineData("ribbonCheckBoxGrid", "gridCanvas")]
    [InlineData("ribbonCheckBoxSymbolPalette", "listBoxSymbolPalette")]
    public void CheckBoxShowsAndHidesItsPart(string checkBox, string part)
    {
        CheckBox box = (CheckBox)this.Find(checkBox);
        UIElement element = (UIElement)this.Find(part);
        box.IsChecked = true;
        Assert.Equal(Visibility.Visible, element.Visibility);
        box.IsChecked = false;
        Assert.Equal(Visibility.Collapsed, element.Visibility);
    }
}
