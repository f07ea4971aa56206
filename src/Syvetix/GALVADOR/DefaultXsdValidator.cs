/*
 * Handles specs 19, 148, 154, 183 and 186 by passing the efile and zipped schemas straight to the
 * shared XSD validation and returning its errors unchanged.
 */
using System.Collections.Generic;


namespace Syvetix.GALVADOR
{
	public class DefaultXsdValidator : IEFPXsdValidator
	{
		public bool SupportsSpec(int specID)
		{
			return ((specID == 19) || (specID == 148) || (specID == 154) || (specID == 183) || (specID == 186));
		}

		public List<GALVADORError> ValidateFile(int specID, byte[] efile, byte[] validationSchemasZipFile)
		{
			List<GALVADORError> validationResult = GALVADORXsdValidationHelper.PerformDefaultValidation(efile, validationSchemasZipFile);
			return validationResult;
		}
	}
}
