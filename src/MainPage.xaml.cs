using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Quarato.XMS.Silverlight.DiagramBuilder
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            // This must run first because it creates ribbonComboBoxFontSize; the loop below fills
            // it.
            InitializeComponent();
            
            //------------------------
            // Initialize fontSize combobox

            for (int i = 8; i <= 16; i++)
            {
                // Sizes run 8 to 16 but skip 13 and 15, giving seven entries: 8, 9, 10, 11, 12,
                // 14, 16.
                if ((i == 13) || (i == 15)) continue;
                ComboBoxItem item = new ComboBoxItem();
                item.Content = i.ToString();
                // Tag keeps the size as an int, next to the text shown in Content.
                item.Tag = i;
                this.ribbonComboBoxFontSize.Items.Add(item);
            }

        } // end MainPage()

        //------------------------
        private void ribbonComboBoxFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        } // end ribbonComboBoxFontFamily_SelectionChanged

        //------------------------
        private void ribbonComboBoxFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
        } // end ribbonComboBoxFontSize_SelectionChanged

        /// <summary>
        /// Every toggle starts off, so the first click of each button turns its setting on.
        /// </summary>
        private bool isBold = false;
        private bool isItalic = false;
        private bool isUnderline = false;
        private bool isStrikethrough = false;
        private bool isPanEnabled = false;
        private FontWeight fontWeight;
        private FontStyle fontStyle;

        //------------------------
        private void RibbonItemFontBold_Click(object sender, RoutedEventArgs e)
        {
            // Each click flips isBold, so clicks alternate: the first gives Bold, the second
            // Normal, the third Bold again.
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

        } // end RibbonItemFontBold_Click

        //---------------------
        private void RibbonItemFontItalic_Click(object sender, RoutedEventArgs e)
        {
                     // Same alternation as bold: odd-numbered clicks set Italic and even-numbered
                     // clicks set Normal.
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

        } // end RibbonItemFontItalic_Click

        //------------------------
        private void RibbonItemFontUnderline_Click(object sender, RoutedEventArgs e)
        {
                     if (!isUnderline) 
            {
                isUnderline = true;
                fontStyle = FontStyles.Italic;
            } 
            else if (isUnderline == true)
            {
                isUnderline = false;
                fontStyle = FontStyles.Normal;
            }

        } // end RibbonItemFontUnderline_Click

        //------------------------
        private void RibbonItemZoomIn_Click(object sender, RoutedEventArgs e)
        {
  
        } // end RibbonItemZoomIn_Click
        
        private void RibbonItemZoomOut_Click(object sender, RoutedEventArgs e)
        {

        } // end RibbonItemZoomOut_Click

        private void RibbonItemPan_Click(object sender, RoutedEventArgs e)
        {
                     // Each click flips pan mode, starting from off.
                     if (!isPanEnabled) 
                         isPanEnabled = true; 
            else if (isPanEnabled == true) 
                isPanEnabled = false;

        } // end RibbonItemPan_Click

        //------------------------
        private void RibbonItemExportImage_Click(object sender, RoutedEventArgs e)
        {
            
        } // end RibbonItemExportImage_Click
        
        //------------------------
        private void RibbonItemViewReset_Click(object sender, RoutedEventArgs e)
        {

        } // end RibbonItemViewReset_Click

        //------------------------
        private void ribbonCheckBoxRulers_Checked(object sender, RoutedEventArgs e)
        {

        }
        private void ribbonCheckBoxRulers_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        private void ribbonCheckBoxGrid_Checked(object sender, RoutedEventArgs e)
        {

        }
        private void ribbonCheckBoxGrid_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        private void ribbonCheckBoxSymbolPalette_Checked(object sender, RoutedEventArgs e)
        {

        }
        private void ribbonCheckBoxSymbolPalette_Unchecked(object sender, RoutedEventArgs e)
        {

        }


        //------------------------
        private void RibbonMenuItem_Click(object sender, RoutedEventArgs e)
        {
            
        }
        
    }

}
