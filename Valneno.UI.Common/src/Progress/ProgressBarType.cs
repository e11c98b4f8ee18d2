namespace Valneno.UI.Common.Progress
{
	/// <summary>
	/// Drawing style of HProgressBar.
	/// </summary>
	public enum ProgressBarType
	{
		Standard,
		Blocks,
		StandardMarquee,
		BlocksMarquee
	}
}
