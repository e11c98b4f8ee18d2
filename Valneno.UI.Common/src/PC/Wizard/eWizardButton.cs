namespace Valneno.UI.Common.PC.Wizard
{
	/// <summary>
	/// The wizard's buttons, for BaseWizardForm.SetButtonEnable.
	/// </summary>
	public enum eWizardButton
	{
		Preceding,
		Next,
		Exit
	}
}
