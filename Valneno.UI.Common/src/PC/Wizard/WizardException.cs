using System;

namespace Valneno.UI.Common.PC.Wizard
{
	/// <summary>
	/// Raised by BaseWizardForm for a page it cannot lay out.
	/// </summary>
	public class WizardException : Exception
	{
		public WizardException(string message) : base(message)
		{
		}
	}
}
