namespace Syvetix.GALVADOR
{
	public enum SubmissionType
	{
		/// <summary>
		/// Both Filing and FilingAndPayment count as filings for the state UI validator.
		/// </summary>
		Filing = 0,
		Payment = 1,
		FilingAndPayment = 2,
		/// <summary>
		/// A test submission, which is sent to no agency.
		/// </summary>
		Test = 3
	}
}
