/*
 * Last page of the example wizard: its button asks a yes/no question and shows an error box only
 * when the answer is Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valneno.UI.Common.PC;
using Valneno.UI.Common.PC.Wizard;

namespace Valneno.UI.Common.Example
{
	/// <summary>
	/// Last wizard page: a button that opens a ValnenoMessageBox; Complete ends the example.
	/// </summary>
	public class PageTwo : UserControl, IWizard
	{
		private Button btnMessage;

		public PageTwo()
		{
			InitializeComponent();
		}

		public eWizardNodeType WizardNodeType
		{
			get { return eWizardNodeType.EndPoint; }
		}

		/// <summary>
		/// Shows the completion note and returns null, so no page follows this one.
		/// </summary>
		public IWizard Next()
		{
			ValnenoMessageBox.ShowInfo("The wizard is complete.");
			return null;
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

		private void btnMessage_Click(object sender, EventArgs e)
		{
			// Any answer other than Yes shows nothing more.
			if (ValnenoMessageBox.ShowQuestion("Show an error box too?") == DialogResult.Yes)
			{
				ValnenoMessageBox.ShowError("An error box.");
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.btnMessage = new Button();
			this.SuspendLayout();
			// 
			// btnMessage
			// 
			this.btnMessage.Location = new Point(20, 20);
			this.btnMessage.Size = new Size(160, 30);
			this.btnMessage.Text = "ValnenoMessageBox";
			this.btnMessage.Click += new EventHandler(this.btnMessage_Click);
			// 
			// PageTwo
			// 
			this.Controls.Add(this.btnMessage);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
