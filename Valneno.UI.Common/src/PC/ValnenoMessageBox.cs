using System.Windows.Forms;

namespace Valneno.UI.Common.PC
{
	/// <summary>
	/// The program's message boxes, all with the system prompt caption.
	/// </summary>
	public class ValnenoMessageBox
	{
		public static void ShowError(string message)
		{
			MessageBox.Show(message, Resources.SystemPrompt, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void ShowInfo(string message)
		{
			MessageBox.Show(message, Resources.SystemPrompt, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Asks a yes/no question and returns DialogResult.Yes or DialogResult.No.
		/// </summary>
		public static DialogResult ShowQuestion(string message)
		{
			return MessageBox.Show(message, Resources.SystemPrompt, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
	}
}
