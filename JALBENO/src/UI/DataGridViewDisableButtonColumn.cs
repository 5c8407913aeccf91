/*
 * Adds a grid button column whose cells can be switched off one by one. The column installs the
 * custom cell as its template, so cells the grid creates for it are of that type. The cell keeps
 * an Enabled flag, and while it is false the cell paints a greyed button itself instead of using
 * the base rendering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace JALBENO.UI
{
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }
    }


    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// The setter only stores the value and triggers no repaint, so a change shows on the
        /// cell's next paint.
        /// </summary>
        private bool enabledValue;
        public bool Enabled
        {
            get
            {
                return enabledValue;
            }
            set
            {
                enabledValue = value;
            }
        }

        // Override the Clone method so that the Enabled property is copied.
        public override object Clone()
        {
            // The grid copies the template cell when it creates cells, so without this line a
            // clone would carry the constructor's default of true instead of the template's value.
            DataGridViewDisableButtonCell cell =
                (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }


        public DataGridViewDisableButtonCell()
            : base()
        {
            // New cells start enabled and paint as normal buttons.
            this.enabledValue = true;
        }

        protected override void Paint(Graphics graphics,
            Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // When disabled, the cell is painted by hand in order: background, border, a
            // disabled-state button and then grey text, each honouring the requested paint parts.
            if (!enabledValue)
            {
                // Draw the cell background, if specified.
                if ((paintParts & DataGridViewPaintParts.Background) ==
                    DataGridViewPaintParts.Background)
                {
                    // The brush is created for each paint and disposed right after the fill, since
                    // SolidBrush holds a GDI+ resource.
                    SolidBrush cellBackground =
                        new SolidBrush(cellStyle.BackColor);
                    graphics.FillRectangle(cellBackground, cellBounds);
                    cellBackground.Dispose();
                }

                // Draw the cell borders, if specified.
                if ((paintParts & DataGridViewPaintParts.Border) ==
                    DataGridViewPaintParts.Border)
                {
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle,
                        advancedBorderStyle);
                }

                // Calculate the area in which to draw the button.
                Rectangle buttonArea = cellBounds;
                Rectangle buttonAdjustment =
                    this.BorderWidths(advancedBorderStyle);
                // The button is inset by the border widths plus a 10-pixel margin on each side: X
                // moves right by 10 and Width shrinks by a further 20. A 100-pixel cell with
                // border widths X=0 and Width=1 gives a button 10 pixels in and 79 pixels wide.
                buttonArea.X += buttonAdjustment.X + 10;
                buttonArea.Y += buttonAdjustment.Y;
                buttonArea.Height -= buttonAdjustment.Height;
                buttonArea.Width -= buttonAdjustment.Width+20;

                // Draw the disabled button.
                ButtonRenderer.DrawButton(graphics, buttonArea,
                    System.Windows.Forms.VisualStyles.PushButtonState.Disabled);

                // Draw the disabled button text. 
                if (this.FormattedValue is String)
                {
                    // The label is drawn only when the cell's formatted value is a string, using
                    // the grid's font and the system grey text colour.
                    TextRenderer.DrawText(graphics,
                        (string)this.FormattedValue,
                        this.DataGridView.Font,
                        buttonArea, SystemColors.GrayText);
                }
            }
            else
            {
                // The button cell is enabled, so let the base class 
                // handle the painting.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                    elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
            }
        }
    }
}
