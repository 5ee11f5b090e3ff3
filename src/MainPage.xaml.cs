/*
 * Builds the diagram editor page: it fills the font-size and font-family combo boxes, draws grid
 * lines and ruler ticks, and adds a text symbol to the diagram canvas whenever the palette
 * selection changes. Ribbon toggles keep bold, italic, underline and pan state in fields and apply
 * it to DiagramArea or to the symbols. One CompositeTransform on diagramCanvas is shared by zoom,
 * pan and reset. The mouse handlers move it only while panning is switched on and the left button
 * is held.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Quarato.XMS.Silverlight.DiagramBuilder
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            
            //------------------------
            // Initialize fontSize combobox

            for (int i = 8; i <= 16; i++)
            {
                // Skipping 13 and 15 leaves seven sizes: 8, 9, 10, 11, 12, 14 and 16.
                if ((i == 13) || (i == 15)) continue;
                ComboBoxItem item = new ComboBoxItem();
                item.Content = i.ToString();
                // The Tag holds a boxed int that the font-size handler unboxes with an (int) cast,
                // so it must stay an int.
                item.Tag = i;
                this.ribbonComboBoxFontSize.Items.Add(item);
            }

            //------------------------
            // Initialize fontFamily combobox

            foreach (string family in new string[] { "Arial", "Courier New", "Georgia", "Times New Roman", "Verdana" })
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = family;
                this.ribbonComboBoxFontFamily.Items.Add(item);
            }

            //------------------------
            // Draw the grid and the rulers

            this.diagramCanvas.RenderTransform = this.diagramTransform;
            // Grid lines every 20 units span the full width, while ruler marks every 10 units are
            // only 5 long, giving ticks along the top and left edges.
            this.DrawLines(this.gridCanvas, 20, this.diagramCanvas.Width);
            this.DrawLines(this.rulersCanvas, 10, 5);

        } // end MainPage()

        //------------------------
        // Lines down and across from each step along the top and left edges of the square diagram
        private void DrawLines(Canvas canvas, double step, double length)
        {
            Brush stroke = new SolidColorBrush(Colors.Gray);
            // The range always comes from diagramCanvas.Width, whichever canvas is drawn on; a
            // Width of 400 with step 20 gives 21 positions and 42 lines. If Width is NaN, the
            // first comparison fails and nothing is drawn.
            for (double i = 0; i <= this.diagramCanvas.Width; i += step)
            {
                canvas.Children.Add(new Line { X1 = i, X2 = i, Y2 = length, Stroke = stroke });
                canvas.Children.Add(new Line { Y1 = i, Y2 = i, X2 = length, Stroke = stroke });
            }
        } // end DrawLines

        //------------------------
        private void listBoxSymbolPalette_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TextBlock symbol = new TextBlock();
            // The selected item's Content is cast to string, so each palette item must hold plain
            // text.
            symbol.Text = (string)((ListBoxItem)this.listBoxSymbolPalette.SelectedItem).Content;
            // Each symbol is offset diagonally by 20 units per child already on diagramCanvas, so
            // with three children it lands at (60, 60) instead of on top of the others.
            double step = 20 * this.diagramCanvas.Children.Count;
            symbol.RenderTransform = new CompositeTransform { TranslateX = step, TranslateY = step };
            // New symbols take the current underline setting; null leaves them undecorated.
            symbol.TextDecorations = this.textDecorations;
            this.diagramCanvas.Children.Add(symbol);
        } // end listBoxSymbolPalette_SelectionChanged

        //------------------------
        private void ribbonComboBoxFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.DiagramArea.FontFamily = new FontFamily((string)((ComboBoxItem)this.ribbonComboBoxFontFamily.SelectedItem).Content);
        } // end ribbonComboBoxFontFamily_SelectionChanged

        //------------------------
        private void ribbonComboBoxFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.DiagramArea.FontSize = (int)((ComboBoxItem)this.ribbonComboBoxFontSize.SelectedItem).Tag;
        } // end ribbonComboBoxFontSize_SelectionChanged

        private bool isBold = false;
        private bool isItalic = false;
        private bool isUnderline = false;
        private bool isStrikethrough = false;
        private bool isPanEnabled = false;
        private FontWeight fontWeight;
        private FontStyle fontStyle;
        /// <summary>
        /// Null means no decoration; the value is applied both to TextBlocks already on the canvas
        /// and to symbols added later.
        /// </summary>
        private TextDecorationCollection textDecorations;
        /// <summary>
        /// From scale 1, one zoom in gives 1.25 and two give 1.5625, and a zoom out from there
        /// returns to 1.25.
        /// </summary>
        private const double zoomFactor = 1.25;
        /// <summary>
        /// Assigned as diagramCanvas.RenderTransform, so zoom, pan and reset all work through this
        /// object.
        /// </summary>
        private CompositeTransform diagramTransform = new CompositeTransform();
        private bool isPanning = false;
        /// <summary>
        /// Last mouse position in DiagramArea coordinates, updated on every move so each move adds
        /// only the change since the previous event.
        /// </summary>
        private Point panStart;

        //------------------------
        private void RibbonItemFontBold_Click(object sender, RoutedEventArgs e)
        {
            // The else-if branch is reached exactly when isBold is true, so each click alternates
            // between Bold and Normal.
            if (!isBold) 
            {
                isBold = true;
                fontWeight = FontWeights.Bold;
            } 
            else if (isBold == true)
            {
                isBold = false;
                fontWeight = FontWeights.Normal;
            }
            this.DiagramArea.FontWeight = fontWeight;

        } // end RibbonItemFontBold_Click

        //---------------------
        private void RibbonItemFontItalic_Click(object sender, RoutedEventArgs e)
        {
            if (!isItalic) 
            {
                isItalic = true;
                fontStyle = FontStyles.Italic;
            } 
            else if (isItalic == true)
            {
                isItalic = false;
                fontStyle = FontStyles.Normal;
            }
            this.DiagramArea.FontStyle = fontStyle;

        } // end RibbonItemFontItalic_Click

        //------------------------
        private void RibbonItemFontUnderline_Click(object sender, RoutedEventArgs e)
        {
            if (!isUnderline) 
            {
                isUnderline = true;
                textDecorations = TextDecorations.Underline;
            } 
            else if (isUnderline == true)
            {
                isUnderline = false;
                textDecorations = null;
            }
            // Underline is set on each TextBlock on diagramCanvas rather than on DiagramArea;
            // OfType skips children that are not TextBlocks.
            foreach (TextBlock text in this.diagramCanvas.Children.OfType<TextBlock>()) text.TextDecorations = textDecorations;

        } // end RibbonItemFontUnderline_Click

        //------------------------
        private void RibbonItemZoomIn_Click(object sender, RoutedEventArgs e)
        {
            this.diagramTransform.ScaleX *= zoomFactor;
            this.diagramTransform.ScaleY *= zoomFactor;
        } // end RibbonItemZoomIn_Click
        
        private void RibbonItemZoomOut_Click(object sender, RoutedEventArgs e)
        {
            this.diagramTransform.ScaleX /= zoomFactor;
            this.diagramTransform.ScaleY /= zoomFactor;
        } // end RibbonItemZoomOut_Click

        private void RibbonItemPan_Click(object sender, RoutedEventArgs e)
        {
            // Only flips the flag; a drag already under way continues until release, because
            // isPanning is read from this flag only on button down.
            if (!isPanEnabled) 
                isPanEnabled = true; 
            else if (isPanEnabled == true) 
                isPanEnabled = false;

        } // end RibbonItemPan_Click

        //------------------------
        private void DiagramArea_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The toggle is copied at press time, so with panning off, mouse moves are ignored.
            this.isPanning = this.isPanEnabled;
            this.panStart = e.GetPosition(this.DiagramArea);
        }
        private void DiagramArea_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.isPanning) return;
            Point position = e.GetPosition(this.DiagramArea);
            // Starting at (100, 50) and moving to (110, 45) adds 10 to TranslateX and subtracts 5
            // from TranslateY.
            this.diagramTransform.TranslateX += position.X - this.panStart.X;
            this.diagramTransform.TranslateY += position.Y - this.panStart.Y;
            this.panStart = position;
        }
        private void DiagramArea_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.isPanning = false;
        }

        //------------------------
        private void RibbonItemExportImage_Click(object sender, RoutedEventArgs e)
        {
            
        } // end RibbonItemExportImage_Click
        
        //------------------------
        private void RibbonItemViewReset_Click(object sender, RoutedEventArgs e)
        {
            // Both the field and the canvas property get the new transform, because zoom and pan
            // change the field's object; replacing only one would leave them acting on a transform
            // the canvas no longer shows.
            this.diagramCanvas.RenderTransform = this.diagramTransform = new CompositeTransform();
        } // end RibbonItemViewReset_Click

        //------------------------
        private void ribbonCheckBoxRulers_Checked(object sender, RoutedEventArgs e)
        {
            this.rulersCanvas.Visibility = Visibility.Visible;
        }
        private void ribbonCheckBoxRulers_Unchecked(object sender, RoutedEventArgs e)
        {
            // Collapsed hides the rulers and removes them from layout, but the ticks drawn in the
            // constructor are kept and reappear when checked again.
            this.rulersCanvas.Visibility = Visibility.Collapsed;
        }

        private void ribbonCheckBoxGrid_Checked(object sender, RoutedEventArgs e)
        {
            this.gridCanvas.Visibility = Visibility.Visible;
        }
        private void ribbonCheckBoxGrid_Unchecked(object sender, RoutedEventArgs e)
        {
            this.gridCanvas.Visibility = Visibility.Collapsed;
        }

        private void ribbonCheckBoxSymbolPalette_Checked(object sender, RoutedEventArgs e)
        {
            this.listBoxSymbolPalette.Visibility = Visibility.Visible;
        }
        private void ribbonCheckBoxSymbolPalette_Unchecked(object sender, RoutedEventArgs e)
        {
            this.listBoxSymbolPalette.Visibility = Visibility.Collapsed;
        }


        //------------------------
        private void RibbonMenuItem_Click(object sender, RoutedEventArgs e)
        {
            
        }
        
    }

}
