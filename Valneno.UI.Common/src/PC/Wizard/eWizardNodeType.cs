namespace Valneno.UI.Common.PC.Wizard
{
	/// <summary>
	/// Position of a wizard page.
	/// </summary>
	public enum eWizardNodeType
	{
		SinglePoint,
		StartPoint,
		MiddlePoint,
		EndPoint
	}
}
