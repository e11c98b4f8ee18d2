/*
 * First page of the example wizard: a fixed progress bar and a panel whose Paint handler lays out
 * and draws a BaseShape that holds one child shape. Next moves on to a new PageTwo, and the
 * backward and exit hooks have nothing to undo.
 */
using System.Drawing;
using System.Windows.Forms;
using Valneno.UI.Common.PC.Controls;
using Valneno.UI.Common.PC.Wizard;
using Valneno.UI.Common.Progress;
using Valneno.UI.Common.Shape;

namespace Valneno.UI.Common.Example
{
	/// <summary>
	/// First wizard page: a progress bar, and a shape tree under a transparent label.
	/// </summary>
	public class PageOne : UserControl, IWizard
	{
		private HProgressBar progressBar;
		private Panel pnlShape;
		private TransparentLabel lblShape;
		private BaseShape shape;

		public PageOne()
		{
			InitializeComponent();

			// The shape is built after InitializeComponent because pnlShape must exist before it
			// becomes the shape's container.
			shape = new BaseShape();
			shape.Left = 10;
			shape.Top = 10;
			shape.Width = 300;
			shape.Height = 150;
			BaseShape child = new BaseShape(Color.SteelBlue, Color.Navy);
			child.Width = 120;
			child.Height = 60;
			shape.SetRelLocation(child, new Point(20, 70));
			shape.AddBaseShape(child);
			shape.Container = pnlShape;
		}

		public eWizardNodeType WizardNodeType
		{
			get { return eWizardNodeType.StartPoint; }
		}

		public IWizard Next()
		{
			return new PageTwo();
		}

		public void Previous()
		{
		}

		public void RollBack()
		{
		}

		public void BeforeExit()
		{
		}

		private void pnlShape_Paint(object sender, PaintEventArgs e)
		{
			// Layout runs on every paint, just before Draw.
			shape.Layout();
			shape.Draw(e.Graphics);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.progressBar = new HProgressBar();
			this.pnlShape = new Panel();
			this.lblShape = new TransparentLabel();
			this.pnlShape.SuspendLayout();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(20, 20);
			this.progressBar.Size = new Size(380, 24);
			this.progressBar.Value = 60;
			this.progressBar.ShowPercent = true;
			// 
			// lblShape
			// 
			this.lblShape.Location = new Point(30, 20);
			this.lblShape.Size = new Size(260, 40);
			this.lblShape.Text = "TransparentLabel over a BaseShape";
			// 
			// pnlShape
			// 
			this.pnlShape.Controls.Add(this.lblShape);
			this.pnlShape.Location = new Point(20, 60);
			this.pnlShape.Size = new Size(380, 180);
			this.pnlShape.Paint += new PaintEventHandler(this.pnlShape_Paint);
			// 
			// PageOne
			// 
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.pnlShape);
			this.pnlShape.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
