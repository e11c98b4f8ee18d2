/*
 * A rectangle-based shape that forms a tree of child shapes, laid out and drawn onto a Graphics
 * surface. Layout runs CustomLayout on a shape before its children. Draw fills and outlines the
 * shape's rectangle, runs CustomDraw, then draws the children, so children paint over their
 * parent. Subclasses add behavior through the two virtual hooks and the protected fonts, colors
 * and StringFormat. Container links a shape upward to another shape or to a Control, and
 * GetTopParent follows those links to the hosting Control.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Valneno.UI.Common.Shape
{
	public class BaseShape : IShape
	{
		private object container;
		private Point textPosition = new Point();

		/// <summary>
		/// Holds BaseShape items only; Layout and Draw cast each entry to BaseShape, so any other
		/// object throws there.
		/// </summary>
		protected ArrayList children = new ArrayList();

		protected Rectangle rect = new Rectangle();

		/// <summary>
		/// Both fonts are sized in pixels rather than points.
		/// </summary>
		protected Font TextFont = new Font("宋体", 12,FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

        protected Font TitleFont = new System.Drawing.Font("宋体", 14, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

		protected Color backColor = Color.FromArgb(239, 241, 242);
		protected Color backColor1 = Color.FromArgb(173, 180, 187);
		protected Color backColor2 = Color.FromArgb(142, 151, 160);
		protected Color foreColor = Color.FromArgb(145, 153, 158);

		#region 构造函数
		public BaseShape()
		{

		}

		public BaseShape(Color backColor,Color foreColor)
		{
			this.backColor = backColor;
			this.foreColor = foreColor;
		}
		/// <summary>
		/// Sets only the two extra colors and foreColor; the base Draw reads only backColor and
		/// foreColor, so the base fill keeps its default.
		/// </summary>
		public BaseShape(Color backColor1,Color backColor2,Color foreColor)
		{
			this.backColor1 = backColor1;
			this.backColor2 = backColor2;
			this.foreColor = foreColor;
		}
		#endregion


		#region static member

		/// <summary>
		/// Created on the first read of StringFormat and reused after that.
		/// </summary>
		private StringFormat stringFormat;
		#endregion


		#region public property
		/// <summary>
		/// 外围容器（Control或Shape）
		/// </summary>
		public object Container
		{
			get
			{
				return container;
			}
			set
			{
				container = value;
			}
		}

        /// <summary>
        /// 布局子元素列表
        /// </summary>
		public ArrayList Children
		{
			get
			{
				return children;
			}
		}

        /// <summary>
        /// 文字显示的起始坐标
        /// </summary>
        protected Point TextPosition
        {
            get
            {
                // Recomputed on every read, 5px in from the current top-left, so it follows any
                // move of the shape.
                textPosition = new Point(rect.Left + 5, rect.Top + 5);
                return textPosition;
            }
        }

        private object tag;
        /// <summary>
        /// 关联对象
        /// </summary>
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }
		#endregion


		#region 批量子元素的绘制和布局
		public void AddBaseShape(BaseShape shape)
		{
			// Only adds to the list; Container is not set here, and the child keeps its own
			// absolute coordinates.
			children.Add(shape);
		}
        /// <summary>
        /// 设置界面上的相对关系
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="point"></param>
		public void SetRelLocation(BaseShape shape, Point point)
		{
			// Places the given shape relative to this shape's current top-left, so this shape at
			// (10, 20) and point (5, 5) put it at (15, 25). Size is untouched and the shape is not
			// added as a child, so call this after this shape is placed.
			shape.rect.X = rect.Left + point.X;
			shape.rect.Y = rect.Top + point.Y;
		}


        /// <summary>
        ///  原始的递归布局函数
        /// </summary>
        public void Layout()
        {
            // Pre-order, so a CustomLayout can position children that then lay out their own
            // children.
            CustomLayout();

            foreach (BaseShape element in children)
            {
                element.Layout();
            }
        }

		protected virtual void CustomLayout()
		{
            
		}

		protected virtual void CustomDraw(Graphics graphic)
		{
			
		}


		public void Draw(Graphics graphic)
		{
            // The outline drawn next spans one pixel further right and down than this fill,
            // matching the inclusive edges of IsInRect.
            using (Brush brush = new SolidBrush(backColor))
            {
                graphic.FillRectangle(brush, rect);
            }
            using (Pen pen = new Pen(foreColor))
            {
                graphic.DrawRectangle(pen, rect);
            }
			CustomDraw(graphic);

			foreach (BaseShape element in children)
			{
				element.Draw(graphic);
			}
		}
		#endregion 


		protected StringFormat StringFormat
		{
			get
			{
				if (stringFormat == null)
				{
					stringFormat = GetStringFormat();
				}
				return stringFormat;
			}
			set
			{
				stringFormat = value;
			}
		}

		private StringFormat GetStringFormat()
		{
			// Centered both ways on a single line, with an ellipsis where text is too long for its
			// layout rectangle.
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			format.FormatFlags = StringFormatFlags.NoWrap;
			format.Trimming = StringTrimming.EllipsisCharacter;

			return format;
		}

        /// <summary>
        /// 指定的点是否在该矩形区内
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool IsInRect(int x,int y)
        {
            // All four edges are inclusive, so with Left 10 and Width 20 any x from 10 to 30
            // counts, one more than the width.
            return x >= this.Left
                && y >= Top
                && x <= Right
                && y <= Bottom;
        }
        /// <summary>
        /// 获得父亲节点
        /// </summary>
        /// <returns></returns>
        public object GetTopParent()
        {
            // Climbs the Container links until a Control is found; a null container, or one that
            // is neither a Control nor a BaseShape, makes the cast yield null and the call throws
            // NullReferenceException.
            if (container is Control)
            {
                return container;
            }
            else
            {
              return (container as BaseShape).GetTopParent();
            }
        }
        #region
        public event MouseClickHandler MouseClickEvent;
        public virtual bool OnMouseClick(MouseEventArgs e)
        {
            // Raises the event with this shape if any handler is subscribed, and returns true
            // whether or not one ran; overrides may return otherwise.
            if (MouseClickEvent != null)
            {
                MouseClickEvent(this, e);
            }
            return true;
        }
        #endregion

        #region
        public event MouseDoubleClickHandler MouseDoubleClickEvent;
        public virtual bool OnMouseDoubleClick(MouseEventArgs e)
        {
            if (MouseDoubleClickEvent != null)
            {
                MouseDoubleClickEvent(this, e);
            }
            return true;
        }
        #endregion

        public int Left
        {
            get
            {
                return rect.Left;
            }
            set
            {
                rect.X = value;
            }
        }

        public int Top
        {
            get
            {
                return rect.Top;
            }
            set
            {
                rect.Y = value;
            }
        }


        public int Width
        {
            get
            {
                return rect.Width;
            }
            set
            {
                rect.Width = value;
            }
        }

        public int Height
        {
            get
            {
                return rect.Height;
            }
            set
            {
                rect.Height = value;
            }
        }

        public int Right
        {
            get
            {
                // An exclusive edge as in Rectangle, yet IsInRect counts a point on it as inside.
                return rect.Width + rect.Left;
            }
        }

        public int Bottom
        {
            get
            {
                return rect.Height + rect.Top;
            }
        }
        /// <summary>
        /// Returns a copy of the struct, so changing the result neither moves nor resizes the
        /// shape; use Left, Top, Width and Height for that.
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {

                return rect;
            }


        }
    }
}
