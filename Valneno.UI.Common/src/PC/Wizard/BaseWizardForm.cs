/*
 * Hosts a sequence of wizard pages, each an IWizard that is also a Control, in one fixed dialog
 * with Back, Next or Complete, and Exit buttons. The stack holds every page shown so far, with the
 * page on screen at its top. Next asks that page for its successor and pushes it, and Back pops
 * the top and rolls back the page beneath. ReLayout swaps the page into pnlMain and sets the
 * buttons from its node type, and the Next button's caption then decides whether a click moves on
 * or finishes. Each button handler shows any exception in a message box instead of letting it
 * escape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Valneno.UI.Common.PC.Wizard
{
	public class BaseWizardForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The page on screen, set only by ReLayout, so after each Next or Back it is the top of
		/// the stack.
		/// </summary>
		private IWizard current = null;
		private Stack<IWizard> stack = new Stack<IWizard>();

	    private Panel pnlBottom;
        private Button btnBack;
        private Button btnNext;
        private Panel pnlAll;
        private Button btnCancel;
        private PictureBox pictureBox1;
        private Panel pnlMain;
        private System.ComponentModel.IContainer components = null;

        private bool finishedFlag = false; 
		private BaseWizardForm()
		{
            InitializeComponent();
            this.btnBack.Visible = false;
        }

		/// <summary>
		/// The first page is pushed before layout, so it stays on the stack even when ReLayout
		/// throws and the error is only shown.
		/// </summary>
		public BaseWizardForm(IWizard wizardPanel) : this ()
		{ 
			stack.Push(wizardPanel);
			 
			try
			{
				this.ReLayout(wizardPanel);
			}
			catch (Exception ex)
			{
				this.Msg(ex.Message);
			}
		}

		/// <summary>
		/// Each flag is tested on its own, so a value that matches none of the three changes
		/// nothing.
		/// </summary>
		public void SetButtonEnable(eWizardButton btn,bool enable)
		{
			if (btn == eWizardButton.Preceding)
			{ this.btnBack.Enabled = enable;}

			if (btn == eWizardButton.Next)
			{this.btnNext.Enabled = enable;}

			if (btn == eWizardButton.Exit)
			{this.btnCancel.Enabled = enable;}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
            // A close started by Complete or the exit button skips the confirmation; any other
            // close asks first and calls BeforeExit on the current page.
            if (finishedFlag)
            {
                base.OnClosing(e);
            }
            else
            {
                try
                {
                    if (DialogResult.OK ==
                          MessageBox.Show(Resources.ConfirmExitWizard,
                                          Resources.SystemPrompt,
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Question))
                    {
                        current.BeforeExit();
                        e.Cancel = false;
                        base.OnClosing(e);
                    }
                    else
                    {
                        e.Cancel = true;
                    }

                }
                catch (Exception ex)
                { 
                    e.Cancel = true;
                    this.Msg(ex.Message);
                }
            }
		}
        private void BaseWizardForm_Load(object sender, EventArgs e)
        {

        }

        private void btnNext_Click(object sender, EventArgs e)
		{ 
			try
			{
                // ReLayout sets this caption to Resources.Next on start and middle pages and to
                // Resources.Complete on single and end pages, so the prefix test picks Next or
                // Finish.
                if (btnNext.Text.StartsWith(Resources.Next))
				{ 
					this.Next();
                    
                }
				else
				{
					this.Finish(); 
				}
			}
			catch(Exception  ex)
			{
				this.Msg(ex.Message);
			}
			 
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			try
			{
				this.Back();
			}
			catch (Exception ex)
			{
				this.Msg(ex.Message);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.Exit(false);
			}
			catch (Exception ex)
			{
				this.Msg(ex.Message);				 
			}
		}

		private void ReLayout(IWizard current)
		{ 
			this.current = current;

            this.pnlMain.Controls.Clear();

			// Every page must also be a Control, or this cast throws; Controls.Clear above removes
			// the previous page from pnlMain without disposing it.
			Control ctrl = (Control)current;
			ctrl.Dock = DockStyle.Fill;
			this.pnlMain.Controls.Add(ctrl); 

			// Back is shown only on end and middle pages, while the Next button is shown on all
			// four kinds.
			switch (current.WizardNodeType)
			{	
				case eWizardNodeType.SinglePoint:
					this.btnNext.Text = Resources.Complete;
					this.btnBack.Visible = false;
					this.btnNext.Visible = true;  
					break;

				case eWizardNodeType.StartPoint :
					this.btnNext.Text = Resources.Next;
                    this.btnBack.Visible = false;
					this.btnNext.Visible = true;					 
					break;

				case eWizardNodeType.EndPoint :
					this.btnNext.Text = Resources.Complete;
					this.btnBack.Visible = true;

					this.btnNext.Visible = true;  
					break;

				case eWizardNodeType.MiddlePoint :
					this.btnNext.Text = Resources.Next;
					this.btnBack.Visible = true;
					this.btnNext.Visible = true; 
					break;

				default:
					// By now the new page is already current and in pnlMain with the old buttons;
					// the caller's catch reports the error.
					throw new WizardException(string.Format(Resources.UnknownNode, current));
			}
			 
		}

		private void Back()
		{
			// Previous runs on the current page before anything is removed, so an exception from
			// it leaves the stack and screen unchanged.
			IWizard currentPage = this.stack.Peek();
			
			// 检查是否有问题
			currentPage.Previous();
			
			// 回滚
			this.stack.Pop();

			// With one page left after the pop this Peek has nothing to return and throws
			// InvalidOperationException, which btnBack_Click shows.
			IWizard preceding = this.stack.Peek(); 
			preceding.RollBack(); 

			// 重新布局
			this.ReLayout(preceding);  
		}

		private void Next()
		{
			// A null successor keeps the current page on screen, and nothing is pushed.
			IWizard next = current.Next();
			
			if (next != null)
			{ 
				this.stack.Push(next);
				this.ReLayout(next);
			}
		}

		private void Finish()
		{ 
			IWizard currentPage = this.stack.Peek();
			// Next is called for its side effects and its result is ignored; on a finish
			// BeforeExit is never called.
			currentPage.Next(); 
			this.Exit(true);
		}

		private void Msg(object message)
		{
			MessageBox.Show(message.ToString(),
											Resources.SystemPrompt,
											MessageBoxButtons.OK,
											MessageBoxIcon.Asterisk);
		}
         
		private void Exit(bool isFinished)
		{
			// Only the exit button passes false, so BeforeExit runs once there before the close.
			if (!isFinished)
			{current.BeforeExit();}

			// Closes this form only, so the program that showed the wizard goes on; BeforeExit has
			// run, so the close asks nothing more.
			this.finishedFlag = true;
			this.Close();
		}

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

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseWizardForm));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlBottom.SuspendLayout();
            this.pnlAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnBack);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlBottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlBottom.Location = new System.Drawing.Point(0, 403);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(592, 50);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.Location = new System.Drawing.Point(304, 13);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 25);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "上一步(&P)";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(500, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "退出(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.Location = new System.Drawing.Point(402, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 25);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "下一步(&N)";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.pnlMain);
            this.pnlAll.Controls.Add(this.pictureBox1);
            this.pnlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAll.Location = new System.Drawing.Point(0, 0);
            this.pnlAll.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(592, 403);
            this.pnlAll.TabIndex = 2;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Location = new System.Drawing.Point(165, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(427, 403);
            this.pnlMain.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(165, 403);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // BaseWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 453);
            this.Controls.Add(this.pnlAll);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseWizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "向导模板窗体";
            this.Load += new System.EventHandler(this.BaseWizardForm_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
