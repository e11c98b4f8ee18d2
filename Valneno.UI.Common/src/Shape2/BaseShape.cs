/*
 * Keeps a tree of shapes, where each node holds its child shapes, a rectangle and a parent that is
 * either another shape or, at the root, a Control. Draw and Layout walk the tree parent-first and
 * then visit children in the order they were added. Most mouse handlers pass the event to every
 * child, but a click goes only to the first child whose area holds the point. GetTopControl climbs
 * parent links to reach the hosting control, and enumerating a shape yields its direct children.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace Valneno.UI.Common.Shape2
{
	/// <summary>
	/// BaseShape 图形
	/// </summary>
    public class BaseShape : IShape, IEnumerable
	{
        /// <summary>
        /// Every traversal casts elements to BaseShape, so any other object put in this list
        /// through Children makes those loops throw InvalidCastException.
        /// </summary>
        protected ArrayList children = new ArrayList();

        /// <summary>
        /// 图形的坐标,长宽
        /// </summary>
        protected Rectangle rectangle;

        /// <summary>
        /// 父对象
        /// </summary>
        protected object parent;

        public object Parent
        {
            get { return parent; }
        }

        public ArrayList Children
        {
            get { return children; }
        }
		/// <summary>
		/// 记录图形上面的需要记录的信息
		/// </summary>
		protected object tag;
		public object Tag
		{
			get{return tag;}
			set{tag = value;}
		}

        public Rectangle Rectangle
        {
            get { return rectangle; }
            set { rectangle = value; }
        }

        public BaseShape()
        {
        }
        /// <summary>
        /// 添加子图形对象
        /// </summary>
        /// <param name="shape">自图形对象</param>
        public void AddChildShape(BaseShape shape)
        {
            children.Add(shape);
            // The back link lets GetTopControl climb from this child up to the root control.
            shape.parent = this;
        }

        /// <summary>
        /// 绘制自身和子对象
        /// </summary>
        public void Draw(Graphics graphic)
        {

            // The shape paints itself before its children, so children end up drawn on top of it.
            DrawSelf(graphic);
            //绘制子对象
            foreach(BaseShape shape in children) 
            {
                shape.Draw(graphic);
            }
        }
        /// <summary>
        /// 布局自身和子对象
        /// </summary>
        public void Layout()
        {
            // The parent's own layout always runs before any of its children's.
            LayoutSelf();
            //布局子对象
            foreach(BaseShape shape in children)
            {
                shape.Layout();
            }
        }
        /// <summary>
        /// 派生类实现布局的方法
        /// </summary>
        protected virtual void LayoutSelf()
        {
            
        }

        /// <summary>
        /// 派生类实现绘制自身的方法
        /// </summary>
        protected virtual void DrawSelf(Graphics graphic)
        {
            
        }
        /// <summary>
        /// 派生类实现判断点击位置是否包含在本图形中的方法
        /// </summary>
        /// <param name="p">屏幕坐标点</param>
        public virtual bool ContainsPoint(Point p)
        {
            // Right and bottom edges are exclusive, so a rectangle at (0,0) of size 10x10 contains
            // (9,9) but not (10,10).
            return rectangle.Contains(p);
        }

        /// <summary>
        /// 获取最顶层容器
        /// </summary>
        public Control GetTopControl()
        {
            // For a chain shape, shape, form, the call recurses once and returns the form. A shape
            // with no parent returns null.
            if(parent is Control)
            {
                return parent as Control;
            }
            else if(parent is BaseShape)
            {
                return (parent as BaseShape).GetTopControl();
            }
            else
            {
                return null;
            }

        }

        public void SetTopControl(Control parentCtrl)
        {
            // This replaces any parent shape, so the shape becomes a root for GetTopControl. It is
            // not removed from a former parent's children.
            this.parent = parentCtrl;
        }

        public IEnumerator GetEnumerator()
        {
            // Only direct children are yielded, not grandchildren.
            return this.children.GetEnumerator();
        }

        /// <summary>
        /// The event reaches every child whatever its position. An override that skips the base
        /// call stops it from reaching children.
        /// </summary>
        public virtual void OnMouseDown(MouseEventArgs e)
        {
            if (children != null)
            {
                foreach (BaseShape shape in children)
                {
                    shape.OnMouseDown(e);
                }
            }
        }

        public virtual void OnMouseUp(MouseEventArgs e)
        {
            if (children != null)
            {
                foreach (BaseShape shape in children)
                {
                    shape.OnMouseUp(e);
                }
            }
        }

        public virtual void OnMouseEnter(MouseEventArgs e)
        {
            if (children != null)
            {
                foreach (BaseShape shape in children)
                {
                    shape.OnMouseEnter(e);
                }
            }
        }

        public virtual void OnMouseLeave(MouseEventArgs e)
        {
            if (children != null)
            {
                foreach (BaseShape shape in children)
                {
                    shape.OnMouseLeave(e);
                }
            }
        }

        public virtual void OnMouseMove(MouseEventArgs e)
        {
            if (children != null)
            {
                foreach (BaseShape shape in children)
                {
                    shape.OnMouseMove(e);
                }
            }
        }

        public virtual void OnMouseHover(MouseEventArgs e)
        {
            if (children != null)
            {
                foreach (BaseShape shape in children)
                {
                    shape.OnMouseHover(e);
                }
            }
        }

        public virtual void OnMouseClick(MouseEventArgs e)
        {
            if (children != null)
            {
                foreach (BaseShape shape in children)
                {
                    // The point is tested in the same coordinates as each child's rectangle. Where
                    // children overlap, the earliest added wins, even though later children are
                    // drawn above it.
                    if (shape.ContainsPoint(e.Location))
                    {
                        shape.OnMouseClick(e);
                        // Stopping here gives each click to at most one child.
                        break;
                    }

                }
            }
        }

        public virtual void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (children != null)
            {
                foreach (BaseShape shape in children)
                {
                    // Unlike a single click, a double click goes to every child with no hit test.
                    shape.OnMouseDoubleClick(e);
                }
            }
        }
	}
}
