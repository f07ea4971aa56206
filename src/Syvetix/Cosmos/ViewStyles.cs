namespace Syvetix.Cosmos
{
	/// <summary>
	/// How MetaBox shows the form: scaled by Zoom, fitted to the panel, or at its natural size.
	/// </summary>
	public enum ViewStyles
	{
		Zoomed,
		Fit,
		Metrical
	}
}
