/*
 * Starts the example wizard on PageOne inside a BaseWizardForm, after enabling visual styles.
 */
using System;
using System.Windows.Forms;
using Valneno.UI.Common.PC.Wizard;

namespace Valneno.UI.Common.Example
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new BaseWizardForm(new PageOne()));
		}
	}
}
