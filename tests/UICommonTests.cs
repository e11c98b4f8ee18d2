/*
 * Exercises three shared WinForms controls on real instances. BaseWizardForm steps through pages
 * that record each IWizard call as a letter. HProgressBar's fill is measured on a rendered bitmap,
 * and the placement of DataGridViewTextImageCell's image is found by reading pixel colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JALMELIO.Forms;
using Valneno.UI.Common.PC.Wizard;
using Valneno.UI.Common.Progress;
using Xunit;

namespace JALMELIO.Tests
{
    /// <summary>The common controls, and the logbook's text-and-image cell.</summary>
    public class UICommonTests
    {
        /// <summary>
        /// Appends N, P, R and X for Next, Previous, RollBack and BeforeExit, in call order; Next
        /// returns the page set in NextPage.
        /// </summary>
        class Page : UserControl, IWizard
        {
            public eWizardNodeType Type; public IWizard NextPage; public string Calls = "";
            public eWizardNodeType WizardNodeType { get { return Type; } }
            public IWizard Next() { Calls += "N"; return NextPage; }
            public void Previous() { Calls += "P"; }
            public void RollBack() { Calls += "R"; }
            public void BeforeExit() { Calls += "X"; }
        }

        [Fact]
        public void WizardWalksNextAndBackAndButtonsFollowTheNodeTypes()
        {
            Page end = new Page { Type = eWizardNodeType.EndPoint };
            Page start = new Page { Type = eWizardNodeType.StartPoint, NextPage = end };
            BaseWizardForm form = new BaseWizardForm(start);
            form.Show();
            Button next = (Button)form.Controls.Find("btnNext", true)[0], back = (Button)form.Controls.Find("btnBack", true)[0];
            string nextText = next.Text;
            Assert.False(back.Visible);

            // Next calls start.Next and puts the end page into the form; on an end page the Next
            // button shows another text.
            next.PerformClick();
            Assert.Same(form, end.FindForm());
            Assert.True(back.Visible);
            Assert.NotEqual(nextText, next.Text);

            // Back calls Previous on the end page and RollBack on the start page, giving P and NR,
            // then removes the end page and shows the start page again.
            back.PerformClick();
            Assert.Equal("NR", start.Calls);
            Assert.Equal("P", end.Calls);
            Assert.Same(form, start.FindForm());
            Assert.Null(end.Parent);
            Assert.False(back.Visible);
            // Back on the first page must show Next again, or the next click would finish the wizard.
            Assert.Equal(nextText, next.Text);

            // SetButtonEnable disables the button; it is re-enabled by hand so the click below
            // goes through.
            form.SetButtonEnable(eWizardButton.Next, false);
            Assert.False(next.Enabled);
            next.Enabled = true;
            // The first click moves to the end page again; the second, on the end page, calls its
            // Next, so end.Calls becomes PN.
            next.PerformClick();
            // Complete on the last page closes the wizard alone, asking nothing; so does the exit
            // button, after the page's BeforeExit.
            next.PerformClick();
            Assert.Equal("PN", end.Calls);
            Assert.True(form.IsDisposed);

            Page single = new Page { Type = eWizardNodeType.SinglePoint };
            BaseWizardForm other = new BaseWizardForm(single);
            other.Show();
            ((Button)other.Controls.Find("btnCancel", true)[0]).PerformClick();
            Assert.Equal("X", single.Calls);
            Assert.True(other.IsDisposed);
        }

        [Fact]
        public void ProgressBarFillsInProportionAndRefusesAValueAboveMaximum()
        {
            // 104 × 20 less the 2 px inset on each side leaves 100 px, one pixel per unit of the
            // default 0 to 100 range.
            HProgressBar bar = new HProgressBar { Size = new Size(104, 20), FillColor = Color.Red, Value = 50 };
            // A later paint handler still gets a usable Graphics.
            bar.Paint += (sender, e) => e.Graphics.FillRectangle(Brushes.Blue, 0, 0, 1, 1);
            using (Bitmap bmp = new Bitmap(104, 20))
            {
                bar.DrawToBitmap(bmp, new Rectangle(0, 0, 104, 20));
                // The inset is 2 px, so 100 usable pixels: Value 50 fills x = 2..51.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(40, 10).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(60, 10).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(0, 0).ToArgb());

                // A value above Maximum throws, and the message names the value.
                Exception ex = Assert.ThrowsAny<Exception>(() => bar.Value = 150);
                Assert.Contains("150", ex.Message);

                // 75 of 50..100 is half way.
                bar.Minimum = 50;
                bar.Value = 75;
                bar.DrawToBitmap(bmp, new Rectangle(0, 0, 104, 20));
                // (75 − 50) / (100 − 50) = 0.5 of 100 px, again x = 2..51, so pixel 40 is red and
                // pixel 60 is not.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(40, 10).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(60, 10).ToArgb());

                bar.Minimum = 0;
                // With Minimum equal to Maximum there is no range; drawing in Blocks style then
                // leaves x = 10 unfilled and does not throw.
                bar.Maximum = 0;
                bar.Style = ProgressBarType.Blocks;
                bar.DrawToBitmap(bmp, new Rectangle(0, 0, 104, 20));
                Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(10, 10).ToArgb());
            }
        }

        [Fact]
        public void TextImageCellDrawsItsImageAtTheRightOfTheText()
        {
            DataGridView grid = new DataGridView { Size = new Size(120, 40), RowHeadersVisible = false, ColumnHeadersVisible = false, AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewTextImageColumn { Width = 100 });
            grid.Rows.Add("12.3");
            using (Bitmap img = new Bitmap(8, 8))
            using (Bitmap bmp = new Bitmap(120, 40))
            {
                // An all-red 8 × 8 image makes any drawn pixel of it easy to find.
                using (Graphics g = Graphics.FromImage(img)) g.Clear(Color.Red);
                ((DataGridViewTextImageCell)grid.Rows[0].Cells[0]).Img = img;
                grid.DrawToBitmap(bmp, new Rectangle(0, 0, 120, 40));
                Rectangle cell = grid.GetCellDisplayRectangle(0, 0, false);
                int y = cell.Y + cell.Height / 2;
                // The image sits at the cell's right edge, 2 px in. Right − 6 is inside the image
                // and red; Right − 14 lies left of it, toward the text.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(cell.Right - 2 - 4, y).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(cell.Right - 2 - 12, y).ToArgb());
            }
        }
    }
}
