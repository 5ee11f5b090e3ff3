using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quarato.XMS.Silverlight.DiagramBuilder;
using Xunit;

// Starts the program as the plug-in does, then works its ribbon.
public class MainPageTests
{
    private App app = new App();
    private MainPage page;

    public MainPageTests()
    {
        this.app.Start();
        this.page = (MainPage)this.app.RootVisual;
    }

    /// <summary>
    /// dynamic lets tests use Items, IsChecked or OnClick without casting to the control's type.
    /// </summary>
    private dynamic Find(string name)
    {
        return this.page.FindName(name);
    }

    private TextBlock ChooseSymbol(int index)
    {
        dynamic palette = this.Find("listBoxSymbolPalette");
        // Setting SelectedItem raises SelectionChanged; the app is expected to respond by adding
        // the symbol as the last child of diagramCanvas.
        palette.SelectedItem = palette.Items[index];
        return (TextBlock)Enumerable.Last(this.Find("diagramCanvas").Children);
    }

    [Fact]
    public void StartShowsFontSizes()
    {
        List<object> sizes = this.Find("ribbonComboBoxFontSize").Items;
        Assert.Equal(new object[] { 8, 9, 10, 11, 12, 14, 16 }, sizes.Select(item => ((ComboBoxItem)item).Tag));
    }

    [Fact]
    public void ErrorIsReportedToTheBrowserOnOneLine()
    {
        StringWriter error = new StringWriter();
        Console.SetError(error);
        // The quote, backslash and newline in the message must come out as ', \\ and \n so the
        // browser call stays on one line; Input drains the dispatcher queue before returning, so a
        // queued report is already written.
        this.app.Input(() => throw new InvalidOperationException("a \"b\\c\nd"));
        Assert.Matches(@"^throw new Error\(""Unhandled Error in Silverlight Application a 'b\\\\c\\nd[^\n]*""\);\s*$", error.ToString());
    }

    [Fact]
    public void ZoomPanAndReset()
    {
        dynamic diagram = this.Find("DiagramArea"), view = this.Find("diagramCanvas").RenderTransform;
        this.Find("RibbonItemZoomIn").OnClick();
        this.Find("RibbonItemZoomIn").OnClick();
        this.Find("RibbonItemZoomOut").OnClick();
        Assert.Equal(new[] { 1.25, 1.25 }, new double[] { view.ScaleX, view.ScaleY });
        Point from = new Point { X = 10, Y = 10 }, to = new Point { X = 40, Y = 30 };
        diagram.Drag(from, to);
        Assert.Equal(0.0, view.TranslateX);
        // The third item of the first tab's second bar is clicked to enable panning.
        this.Find("ribbonDorvaRenDiagramBuilder").Items[0].Items[1].Items[2].OnClick();
        diagram.Drag(from, to);
        // The drag from (10,10) to (40,30) moves the view by the raw difference, 30 and 20, not
        // scaled by the 1.25 zoom.
        Assert.Equal(new double[] { 30, 20 }, new double[] { view.TranslateX, view.TranslateY });
        this.Find("RibbonItemViewReset").OnClick();
        // Read again, since reset may put a new transform on the canvas.
        view = this.Find("diagramCanvas").RenderTransform;
        Assert.Equal(new double[] { 1, 1, 0, 0 }, new double[] { view.ScaleX, view.ScaleY, view.TranslateX, view.TranslateY });
    }

    [Theory]
    [InlineData("ribbonCheckBoxRulers", "rulersCanvas")]
    [InlineData("ribbonCheckBoxGrid", "gridCanvas")]
    [InlineData("ribbonCheckBoxSymbolPalette", "listBoxSymbolPalette")]
    public void CheckBoxShowsAndHidesItsPart(string checkBox, string part)
    {
        this.Find(checkBox).IsChecked = true;
        Assert.Equal(Visibility.Visible, this.Find(part).Visibility);
        this.Find(checkBox).IsChecked = false;
        Assert.Equal(Visibility.Collapsed, this.Find(part).Visibility);
    }

    [Fact]
    public void SymbolsAndTheFontBar()
    {
        dynamic diagram = this.Find("DiagramArea"), families = this.Find("ribbonComboBoxFontFamily"), sizes = this.Find("ribbonComboBoxFontSize");
        // Index 5 of the sizes 8, 9, 10, 11, 12, 14, 16 is 14.
        families.SelectedItem = families.Items[2];
        sizes.SelectedItem = sizes.Items[5];
        Assert.Equal("Georgia", diagram.FontFamily.Source);
        Assert.Equal(14.0, diagram.FontSize);
        this.Find("RibbonItemFontBold").OnClick();
        this.Find("RibbonItemFontItalic").OnClick();
        Assert.Equal(new object[] { FontWeights.Bold, FontStyles.Italic }, new object[] { diagram.FontWeight, diagram.FontStyle });
        this.Find("RibbonItemFontBold").OnClick();
        this.Find("RibbonItemFontItalic").OnClick();
        Assert.Equal(new object[] { FontWeights.Normal, FontStyles.Normal }, new object[] { diagram.FontWeight, diagram.FontStyle });
        TextBlock first = this.ChooseSymbol(0);
        this.Find("RibbonItemFontUnderline").OnClick();
        TextBlock second = this.ChooseSymbol(1);
        Assert.Equal(new object[] { "Ellipse", TextDecorations.Underline, TextDecorations.Underline, FontStyles.Normal }, new object[] { second.Text, first.TextDecorations, second.TextDecorations, diagram.FontStyle });
        this.Find("RibbonItemFontUnderline").OnClick();
        // Turning underline off clears it from the earlier symbol as well, leaving null rather
        // than an empty collection.
        Assert.Null(first.TextDecorations);
    }
}
