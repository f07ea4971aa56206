namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// The filing period the first page picks: a year, a quarter, or a date range (other filings).
	/// </summary>
	public enum FilingTypes
	{
		None,
		Yearly,
		Quarterly,
		DateRange
	}
}
