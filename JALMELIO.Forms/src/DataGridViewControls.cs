/*
 * Supplies custom DataGridView column and cell types. The text-image column hands new rows a cell
 * that paints its normal text and then an optional image at the cell's right edge. That paint pass
 * also records where the image landed inside the cell. The combo box cell re-raises the shared
 * editing ComboBox's SelectedIndexChanged as its own event. It hooks the handler when editing
 * starts and unhooks it when editing ends.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace JALMELIO.Forms
{
    /// <summary>
    /// Setting CellTemplate makes the grid create text-image cells for every row added to this
    /// column.
    /// </summary>
    public class DataGridViewTextImageColumn : DataGridViewColumn
    {
        public DataGridViewTextImageColumn()
        {
            this.CellTemplate = new DataGridViewTextImageCell();
        }
    }


    /// <summary>
    /// 自定义单元格：文本+图片按钮
    /// </summary>
    public class DataGridViewTextImageCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// When null, Paint draws only the ordinary text cell.
        /// </summary>
        private Image _img;

        /// <summary>
        /// 设置单元格图片
        /// </summary>
        public Image Img
        {
            get { return _img; }
            set { _img = value; }
        }

        /// <summary>
        /// 图片按钮点击事件
        /// </summary>
        public event EventHandler OnClick = null;

        /// <summary>
        /// 绘制
        /// </summary>
        protected override void Paint(Graphics graphics,
                                     Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                                     DataGridViewElementStates cellState, object value,
                                     object formattedValue, string errorText,
                                     DataGridViewCellStyle cellStyle,
                                     DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                      DataGridViewPaintParts paintParts)
        {
            // The base text cell is painted first so the image is drawn over its background and
            // text rather than hidden by them.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            #region 绘制图标
            if (_img != null)
            {
                int ImgWidth = _img.Width;
                int ImgHeight = _img.Height;

                // The image is clamped to the cell, not scaled proportionally. A 16x16 image in a
                // 100x10 cell is drawn 16 wide and squashed to 10 high.
                int fixWidth = Math.Min(ImgWidth, cellBounds.Width);
                int fixHeight = Math.Min(ImgHeight, cellBounds.Height);

                // This centers the image vertically. For a 30-high cell and a 16-high image, moreH
                // is 7, so the image spans offsets 7 to 23.
                int moreH = (cellBounds.Height - fixHeight) / 2;
                int fixY = cellBounds.Y + moreH;

                // These offsets are relative to the cell's top-left corner, whereas fixX and fixY
                // are in grid coordinates.
                _startY = moreH;
                _endY = moreH + fixHeight;

                // The image is right-aligned with a 2-pixel gap. For a 100-wide cell and a 16-wide
                // image, moreW is 82. When the image fills the cell, moreW would be -2, so it is
                // clamped to 0.
                int moreW = cellBounds.Width - fixWidth - 2;
                moreW = moreW < 0 ? 0 : moreW;
                int fixX = cellBounds.X + moreW;

                _startX = moreW;
                _endX = moreW + fixWidth;

                //绘制图片
                graphics.DrawImage(_img, fixX, fixY, fixWidth, fixHeight);
            }
            #endregion
        }

        /// <summary>
        /// These hold the bounds from the most recent paint and stay 0 until an image has been
        /// drawn.
        /// </summary>
        private int _startX = 0;
        private int _startY = 0;
        private int _endX = 0;
        private int _endY = 0;

        /// <summary>
        /// 鼠标放上去
        /// </summary>
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 鼠标点击
        /// </summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
        }
    }

    /// <summary>
    /// 自定义单元格：文本
    /// </summary>
    public class DataGridViewUCTextBoxCell : DataGridViewTextBoxCell
    {

    }

    public class DataGridViewUDComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// It is raised with the editing ComboBox as sender, each time that box's selection changes
        /// during this cell's edit.
        /// </summary>
        public event EventHandler SelectedIndexChanged = null;

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            if (DataGridView.EditingControl is ComboBox)
            {
                ComboBox box = DataGridView.EditingControl as ComboBox;
                // The grid reuses one editing control for many cells, so the handler is removed
                // before it is added again. This keeps it attached once, since a delegate for the
                // same method and target matches on removal; DetachEditingControl removes it when
                // this cell's edit ends, so a later cell's change raises nothing here.
                box.SelectedIndexChanged -= new EventHandler(Box_SelectedIndexChanged);
                box.SelectedIndexChanged += new EventHandler(Box_SelectedIndexChanged);
            }
            else
            {
                (DataGridView.EditingControl as ComboBox).SelectedIndexChanged -= new EventHandler(Box_SelectedIndexChanged);
            }
        }

        public override void DetachEditingControl()
        {
            // The cast with as yields null when the editing control is not a ComboBox, and the
            // null check then skips unhooking.
            ComboBox box = DataGridView.EditingControl as ComboBox;
            if (box != null)
            {
                box.SelectedIndexChanged -= new EventHandler(Box_SelectedIndexChanged);
            }
            base.DetachEditingControl();
        }

        /// <summary>
        /// This passes the ComboBox's sender and arguments through unchanged, and does nothing when
        /// no one has subscribed.
        /// </summary>
        private void Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(sender, e);
            }
        }
    }
}
