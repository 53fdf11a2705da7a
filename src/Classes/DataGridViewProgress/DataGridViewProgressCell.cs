/*
 * Shows an int percentage in a grid cell as a colored bar with the number drawn over it. The cell
 * poses as an image cell: it stores an int and gives the base class a blank transparent 1x1 image,
 * which the base class paints along with the background and borders; the cell then draws the bar
 * and text itself. The bar color sits in one static field, so every cell of this type shares it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace BootWhats.Classes.DataGridViewProgress
{
    class DataGridViewProgressCell : DataGridViewImageCell
    {
        // Used to make custom cell consistent with a DataGridViewImageCell
        static Image emptyImage;
        /// <summary>
        /// Static, so all instances share one color; until it is set the color is Color.Empty,
        /// whose zero alpha makes the bars invisible.
        /// </summary>
        static Color _ProgressBarColor;
        public Color ProgressBarColor { get { return _ProgressBarColor; } set { _ProgressBarColor = value; } }

        static DataGridViewProgressCell()
        {
            // A new 32bpp ARGB bitmap starts fully transparent, so painting it shows nothing.
            emptyImage = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
        }

        public DataGridViewProgressCell()
        {
            // The grid treats this cell's values as int, not as the Image an image cell expects.
            this.ValueType = typeof(int);
        }

        // Method required to make the Progress Cell consistent with the default Image Cell. 
        // The default Image Cell assumes an Image as a value, although the value of the Progress Cell is an int.
        protected override object GetFormattedValue(object value,
                            int rowIndex, ref DataGridViewCellStyle cellStyle,
                            TypeConverter valueTypeConverter,
                            TypeConverter formattedValueTypeConverter,
                            DataGridViewDataErrorContexts context)
        {
            // Every value maps to the same blank image, so the base class never tries to draw the
            // int as a picture.
            return emptyImage;
        }

        // Override the Paint method for the Progress Bar functionality
        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // Ensure that the value is an integer, otherwise use 0 if the value is null.
            if (Convert.ToInt16(value) == 0 || value == null)
            {
                // Convert.ToInt16 already turns null into 0, so a null value is caught by the
                // first test; non-numeric text or a number outside the Int16 range throws in that
                // test instead.
                value = 0;
            }

            // Convert the value for the appropriate format required
            int progressVal = Convert.ToInt32(value);

            // Determine the percentage for the Progress Bar to represent            
            float percentage = ((float)progressVal / 100.0f);

            // Use a brush with the background color of the Cell
            Brush backColorBrush = new SolidBrush(cellStyle.BackColor);

            // Font fore color brush
            Brush foreColorBrush = new SolidBrush(cellStyle.ForeColor);

            // Paint the whole cell with the default background color
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value,
                formattedValue, errorText, cellStyle, advancedBorderStyle,
                paintParts & ~DataGridViewPaintParts.Focus);

            // Keep track of positioning of text
            float x = cellBounds.X;
            float y = cellBounds.Y;
            // The size of the label text, for example "45%", which is used to place the label
            // according to the style's alignment.
            float percentWidth = TextRenderer.MeasureText(progressVal.ToString() + "%", cellStyle.Font).Width;
            float percentHeight = TextRenderer.MeasureText(progressVal.ToString() + "%", cellStyle.Font).Height;
            // x and y stay at the cell's top-left for any alignment not listed, such as NotSet.
            // MiddleCenter example: with X=100, Width=200 and a text width of 30, x = 100 + 100 -
            // 15 = 185; Width / 2 is integer division.
            switch (cellStyle.Alignment)
            {
                case DataGridViewContentAlignment.BottomCenter:
                    x = cellBounds.X + cellBounds.Width / 2 - percentWidth / 2;
                    y = cellBounds.Y + cellBounds.Height - percentHeight;
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    x = cellBounds.X;
                    y = cellBounds.Y + cellBounds.Height - percentHeight;
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    x = cellBounds.X + cellBounds.Width - percentWidth;
                    y = cellBounds.Y + cellBounds.Height - percentHeight;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    x = cellBounds.X + cellBounds.Width / 2 - percentWidth / 2;
                    y = cellBounds.Y + cellBounds.Height / 2 - percentHeight / 2;
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    x = cellBounds.X;
                    y = cellBounds.Y + cellBounds.Height / 2 - percentHeight / 2;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    x = cellBounds.X + cellBounds.Width - percentWidth;
                    y = cellBounds.Y + cellBounds.Height / 2 - percentHeight / 2;
                    break;
                case DataGridViewContentAlignment.TopCenter:
                    x = cellBounds.X + cellBounds.Width / 2 - percentWidth / 2;
                    y = cellBounds.Y;
                    break;
                case DataGridViewContentAlignment.TopLeft:
                    x = cellBounds.X;
                    y = cellBounds.Y;
                    break;
                case DataGridViewContentAlignment.TopRight:
                    x = cellBounds.X + cellBounds.Width - percentWidth;
                    y = cellBounds.Y;
                    break;
            }

            // The bar is only painted when the progress is not negative.
            RectangleF percentageBarRegion;
            // Negative values get no bar, only text. The bar starts 2 px inside the top-left
            // corner, is the cell height minus 5 tall, and is percentage × width × 0.8 wide, so a
            // value of 100 fills 80% of the cell: 45 on a 200 px cell gives 72 px. Values are not
            // clamped, so 150 asks for 240 px.
            if (percentage >= 0)
            {
                //// Progress bar percentage region
                percentageBarRegion = new RectangleF(
                        cellBounds.X + 2,
                        cellBounds.Y + 2,
                        Convert.ToInt32((percentage * cellBounds.Width) * 0.8),
                        cellBounds.Height - 5 / 1);

                // Fills the progress bar section.
                g.FillRectangle(new SolidBrush(_ProgressBarColor), percentageBarRegion);

                //  Draws a string with the percentage value at the determined x, y coordinates and the cell's font and font color.
                g.DrawString(progressVal.ToString() + "%", cellStyle.Font, foreColorBrush, x, y);
            }
            else
            {
                // Determine x, y coordinates of text is in a remaining cell. This cell has different highlights based on it being selected or not.
                if (this.DataGridView.CurrentRow.Index == rowIndex)
                {
                    // For a negative value, the text on the grid's current row uses the selection
                    // fore color, and other rows use the normal fore color.
                    g.DrawString(progressVal.ToString() + "%", cellStyle.Font,
                        new SolidBrush(cellStyle.SelectionForeColor), x, y);
                }
                else
                {
                    g.DrawString(progressVal.ToString() + "%", cellStyle.Font, foreColorBrush, x, y);
                }
            }
        }


        /// <summary>
        /// The grid clones template cells. base.Clone returns this cell's type, so the cast holds,
        /// and because the color field is static the copied color is the one already shared.
        /// </summary>
        public override object Clone()
        {
            DataGridViewProgressCell cell = base.Clone() as DataGridViewProgressCell;
            if (cell != null)
            {
                cell.ProgressBarColor = ProgressBarColor;
            }
            return cell;
        }
        /// <summary>
        /// rowIndex is not read; this sets the shared color, so every row's bar changes on its next
        /// paint.
        /// </summary>
        internal void SetProgressBarColor(int rowIndex, System.Drawing.Color value)
        {
            this.ProgressBarColor = value;
        }



    }
}
