/*
 * Codes an employee's SSNVResult can hold; ValidationHelper warns for every value except
 * Unverified and OK.
 */
namespace Syvetix.GALVADOR
{
	public enum SSNVValidationResult
	{
		Unverified = -1,
		OK = 0,
		SSNInvalid = 1,
		GenderIncorrect = 2,
		DOBIncorrect = 3,
		DOBAndGenderIncorrect = 4,
		NameIncorrect = 5
	}
}
