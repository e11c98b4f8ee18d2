/*
 * A self-painted horizontal progress bar with four styles: a proportional fill, a row of blocks,
 * and two marquee animations that advance on timer ticks. Each paint clears to BackColor, draws
 * the chosen style, then draws a two-line bevel border on top. The timer is stopped at the start
 * of every paint and restarted only for the marquee styles. Each tick forces a repaint that
 * advances the animation, so animation state lives in mqeStep and posBegin between paints. The
 * range setters keep Minimum ≤ Value ≤ Maximum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valneno.UI.Common.Progress
{
	public class HProgressBar : Control
	{
	    #region 声明变量

	    Color    color   = Color.YellowGreen;
	    /// <summary>
	    /// Read back by the getter only; the timer interval changes only when MarqueeAnimationSpeed
	    /// is set, so until then the Timer keeps its own default.
	    /// </summary>
	    int    marqueeAnimationSpeed = 100;
        int max = 100;
        int min = 0;
        int value = 0;
        string lable = string.Empty;
        bool show = false;
        /// <summary>
        /// Pixels the standard marquee grows per frame; no other drawing reads it.
        /// </summary>
        int step = 10;
        private ProgressBarType style = ProgressBarType.Standard;

        /// <summary>
        /// The width in pixels of this System.Drawing.Pen
        /// </summary>
        int PensWidth = (int)System.Drawing.Pens.White.Width;

        /// <summary>
        /// 定义块的宽度
        /// </summary>
        int BlockWidth = 9;
        
        /// <summary>
        /// 块与块之间的间距   
        /// </summary>
        int BlockSpace = 2;

        /// <summary>
        /// 块开始位置
        /// </summary>
        int posBegin = 0;


        /// <summary>
        /// Current width of the standard marquee fill, carried from one paint to the next.
        /// </summary>
        int mqeStep = 0;
        #endregion
        private Timer timeMqe;
        private System.ComponentModel.IContainer components = null;

        
        public HProgressBar()
		{
			InitializeComponent();

            this.Paint += new PaintEventHandler(PaintEventFunc);
            // ResizeRedraw repaints on every resize, and AllPaintingInWmPaint with UserPaint skips
            // the separate background erase, which is why PaintEventFunc fills BackColor itself.
            this.SetStyle(ControlStyles.UserPaint|ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            Initial();
        }
	    /// <summary>
        /// 设置组件的初始属性
	    /// </summary>
        
        private void Initial()
        {
            this.BackColor = Color.White;
        }

        #region properties
	
        [Description("此 HProgressBar 填充的颜色")]
		public Color FillColor
		{
			
			get
			{
				return color;
			}
			
			set
			{
				color = value;
				this.Invalidate();
			}
		}

		[Description("此 HProgressBar 正使用的范围的下限")]
		public int Minimum
		{
			get
			{
			 
				return min;
			}
		 
			// Only Value, FillColor, Style and ShowPercent request a repaint; range changes appear
			// at the next paint.
			set
			{
				// Clamped to 0..Maximum, so setting Minimum above the current Maximum yields
				// Minimum == Maximum; a Value below the new Minimum is raised to it.
				if (value < 0)
					min =0;
				else if (value > max)
						min = max;
					 else min= value;
				if (this.value < min)
					this.value = min;
			}
		}

		[Description("此 HProgressBar 正使用的范围的上限")]
		public int Maximum
		{
			 
			get
			{
				return max;
			}
		 
			set
			{
				// Clamped so Maximum is never below 0 or below Minimum; a Value above the new
				// Maximum is lowered to it.
				if (value<0)
					max = 0;
				else if (value<min)
						max = min;
					else max = value;
				if (this.value > max)
					this.value = max;
			}
		}

		[Description("此属性允许用户设置 HProgressBar 的样式")]
		public  ProgressBarType Style
		{
			
			get
			{
				return style;
			}		
			 		
			set
			{
				style = value;
				this.Invalidate();
			}
		}

		[Description("HProgressBar 的当前值,在由最小值和最大值属性指定的范围内。")]
		public int Value
		{
			get
			{
			 
				return value;
			}
		 
			set
			{
				// Values below Minimum are ignored; a value above Maximum is refused here, before
				// any paint.
				if (value > max)
					throw new ArgumentOutOfRangeException("Value", string.Format(Resources.CheckValue, value));
				if (value >= min)
				{
					this.value = value;
					this.Invalidate();
				}
			}
		}

        [Description("确定是否显示 HProgressBar进度百分比")]
        public bool ShowPercent
        {
            get
            {

                return show;
            }

            set
            {
                show = value;
                this.Invalidate();
            }
        }

        [Description("HProgressBar 进度步长")]
        public int Step
        {
            get
            {

                return step;
            }

            set
            {
                // Takes effect on the next marquee frame; no repaint is requested.
                step = value;
            }
        }



        [Description("字母动画的速度以毫秒为单位")]
        public int MarqueeAnimationSpeed
        {
            get
            {
                return marqueeAnimationSpeed;
            }

            set
            {
                // Zero or negative speeds are ignored, keeping the previous interval.
                if (value <= 0)
                    return;
                marqueeAnimationSpeed = value;
                timeMqe.Interval = value;
            }
        }
		#endregion
	   
		private void PaintEventFunc(object obj, PaintEventArgs e)
		{
		    Graphics graphics = e.Graphics;
			Rectangle rect    = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height);
			Brush brush = new SolidBrush(this.BackColor);

			graphics.FillRectangle(brush, rect);
			brush.Dispose();

			try
			{
				// Background first, so the border lines drawn afterwards sit on top of the fill.
				DrawBackground(graphics);              //绘制背景

                DrawBorder3D(graphics);              //绘制三维边框
			}
			
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void DrawBorder3D(Graphics g)
		{
            // Each side gets a DimGray outer line and a DarkGray line one pixel inside it; with
            // the stock 1px pen times is 2, so the lines are shortened by one or two pixels at
            // each end to leave the corners open.
            int times = PensWidth + 1;
            g.DrawLine(Pens.DimGray, new Point(ClientRectangle.Left + times, ClientRectangle.Top), new Point(ClientRectangle.Width - times, ClientRectangle.Top));
            g.DrawLine(Pens.DarkGray, new Point(ClientRectangle.Left + PensWidth, ClientRectangle.Top + PensWidth), new Point(ClientRectangle.Width - PensWidth, ClientRectangle.Top + PensWidth));
            g.DrawLine(Pens.DimGray, new Point(ClientRectangle.Left, ClientRectangle.Top + PensWidth), new Point(ClientRectangle.Left, ClientRectangle.Height - times));
            g.DrawLine(Pens.DarkGray, new Point(ClientRectangle.Left + PensWidth, ClientRectangle.Top), new Point(ClientRectangle.Left + PensWidth, ClientRectangle.Height - PensWidth));
            g.DrawLine(Pens.DimGray, new Point(ClientRectangle.Left + times, ClientRectangle.Height - PensWidth), new Point(ClientRectangle.Width - times, ClientRectangle.Height - PensWidth));
            g.DrawLine(Pens.DarkGray, new Point(ClientRectangle.Left + PensWidth, ClientRectangle.Height - times), new Point(ClientRectangle.Width - PensWidth, ClientRectangle.Height - times));
            g.DrawLine(Pens.DimGray, new Point(ClientRectangle.Right - PensWidth, ClientRectangle.Top + times), new Point(ClientRectangle.Right - PensWidth, ClientRectangle.Height - times));
            g.DrawLine(Pens.DarkGray, new Point(ClientRectangle.Right - times, ClientRectangle.Top + times), new Point(ClientRectangle.Right - times, ClientRectangle.Height - times));

		}

        //绘制背景
        private void DrawBackground(Graphics g)
        {			
			// Stopped on every paint so that a switch to a non-marquee style halts the animation;
			// the marquee branches start it again.
			timeMqe.Stop();

            // Any style other than the three tested here falls through to the blocks marquee.
            if (style == ProgressBarType.Standard)
                DrawStandardBackground(g);

            else  if (style == ProgressBarType.Blocks)
                DrawBlocksBackground(g);

            else  if (style == ProgressBarType.StandardMarquee)
			{
				timeMqe.Start();
                DrawStandardMarquee(g);
			}
			else
			{
                timeMqe.Start();
                DrawBlocksMarquee(g);
			}
        }

        //绘制标准进度条背景
	    private void DrawStandardBackground(Graphics g)
	    {
            this.CheckValue();

            Brush brush = new SolidBrush(color);

            int times = PensWidth + 1;
            // Fill width is proportional to Value's share of Minimum..Maximum, e.g. width 100 with
            // a 1px pen gives 96 usable pixels, and Value 50 of 0..100 fills 48; an empty range
            // (Maximum == Minimum, so Value == Minimum) fills nothing.
            int range = Math.Max(max - min, 1);
            int width = (int)((ClientSize.Width - 2 * times) / (float)range * (value - min));
            // Integer percentage, e.g. Value 33 of 0..200 gives 16.
            int per = ((value - min) * 100) / range;

            Rectangle rect =
                new Rectangle(times, times, width, ClientSize.Height - 2 * times);
            g.FillRectangle(brush, rect);

            DrawString(g, per.ToString());

            brush.Dispose();
	    }
        //绘制块状的进度条
        private void DrawBlocksBackground(Graphics g)
	    {
            this.CheckValue();

            Brush brush = new SolidBrush(color);
            int times   = PensWidth + 2;

            int range   = Math.Max(max - min, 1);
            // Unlike the standard style, the share is taken of the full client width, with nothing
            // subtracted for the border.
            int width   = (int)(ClientSize.Width / (float)range * (value - min));
            int per     = ((value - min) * 100) / range;

            // Reset on every paint, so blocks always start 4px in with the 1px pen; this also
            // overwrites the position the blocks marquee uses.
            posBegin = PensWidth + 3;                //绘制开始位置

            // Rounds up, so a partial block is drawn whole: width 50 gives (50 + 8) / 9 = 6
            // blocks, each 7px wide at a 9px pitch.
            int nums = (width + BlockWidth - 1) / BlockWidth;       //求块数

	        for (int i=0; i<nums; i++)
	        {
                  Rectangle rect = new Rectangle(posBegin, times,
					                                 BlockWidth-BlockSpace, ClientSize.Height - 2 * times);       

                  g.FillRectangle(brush, rect);  

                  posBegin += BlockWidth;

	        }
            DrawString(g, per.ToString());

            brush.Dispose();
	    }
        //绘制标准进度条的滚动效果
	    private void DrawStandardMarquee(Graphics g)
	    {
            Brush brush = new SolidBrush(color);

            int times = PensWidth + 1;
            // Each frame widens the fill by Step: with width 100 and Step 10 it paints 10, 20 up
            // to 90, then at 100 paints the full width once and starts again from 0.
            mqeStep += step;         //动态地宽度
            int width = ClientSize.Width;
            if (mqeStep >= width)
            {
                mqeStep = 0;
            }
            else
                width = mqeStep;

            Rectangle rect =
                   new Rectangle(times, times, width, ClientSize.Height - 2 * times);
            g.FillRectangle(brush, rect);
            
            brush.Dispose();
	    }
        //绘制块状进度条的滚动效果
        private void DrawBlocksMarquee(Graphics g)
	    {
	        Brush brush = new SolidBrush(color);

            int times = PensWidth + 2;
            int chenghao = 0;
            // Five blocks are drawn from posBegin; once a block would start past the right edge,
            // tmp drops to 0 and chenghao keeps that index, so the remaining blocks wrap to the
            // left edge. With width 100 and posBegin 85 the blocks land at 85, 94, 0, 9 and 18.
            int tmp = posBegin;

            for (int i = 0; i < 5; i++)
            {
                if (tmp + i * BlockWidth > ClientSize.Width)
                {
                    chenghao = i;
                    tmp = 0;
                }
                Rectangle rect = new Rectangle(tmp + (i - chenghao) * BlockWidth, times,
                                                BlockWidth - BlockSpace, ClientSize.Height - 2 * times);       
                g.FillRectangle(brush, rect);  
            }	        
            
            // Moves the run one block to the right per frame; from 94 it reaches 103, which is
            // past width 100 and resets it to 0.
            posBegin += BlockWidth;
            if (posBegin > ClientSize.Width)
                posBegin = 0;
            
            brush.Dispose();
	    }

        //绘制字符
        private void DrawString(Graphics g, string str)
        {
            // Only the two non-marquee styles call this, so the marquee styles never show a
            // percentage.
            if(show)
            {
                using (Brush brush = new SolidBrush(this.ForeColor))
                {
                    // The point subtracts only the font size, not the measured text width, so the
                    // text starts near the middle rather than being centered on it.
                    g.DrawString(str + "%", this.Font, brush,
                        new PointF((ClientSize.Width - Font.Size) / 2f, (ClientSize.Height - Font.Size) / 2f));
                }
            }
        }

	    //检测是否超过最大值
        private void CheckValue()
	    {
	        if (value > max)
	        {
	            // The setters keep Value within Maximum, so a paint finds nothing to refuse here;
	            // the marquee styles skip this check.
	            throw new Exception(string.Format(Resources.CheckValue, value));
	        }
	    }

        private void timeMqe_Tick(object sender, EventArgs e)
        {
            // Refresh paints at once, and each paint advances the marquee by one frame.
            this.Refresh();
        }

		/// <summary>
		/// components owns the timer, so disposing it also stops the animation.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.timeMqe = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timeMqe
            // 
            this.timeMqe.Tick += new System.EventHandler(this.timeMqe_Tick);
            // 
            // HProgressBar
            // 
            this.Size = new System.Drawing.Size(100, 23);
            this.ResumeLayout(false);
		}
		#endregion

	}

}
