namespace Valneno.UI.Common.PC.Wizard
{
	/// <summary>
	/// One page of a BaseWizardForm; the page is a Control that the form docks into its main panel.
	/// </summary>
	public interface IWizard
	{
		/// <summary>
		/// Where the page sits in the walk; it decides which buttons the form shows.
		/// </summary>
		eWizardNodeType WizardNodeType { get; }

		/// <summary>
		/// Leaves the page forward; returns the next page, or null to stay on this one.
		/// </summary>
		IWizard Next();

		/// <summary>
		/// Leaves the page backward; an exception keeps the user on this page.
		/// </summary>
		void Previous();

		/// <summary>
		/// Called on the page shown again after Back.
		/// </summary>
		void RollBack();

		/// <summary>
		/// Called before the wizard is left without finishing.
		/// </summary>
		void BeforeExit();
	}
}
