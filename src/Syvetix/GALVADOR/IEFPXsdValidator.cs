/*
 * Contract for schema validators picked by spec ID that return the errors found in an efile.
 */
using System.Collections.Generic;

namespace Syvetix.GALVADOR
{
	public interface IEFPXsdValidator
	{
		bool SupportsSpec(int specID);

		List<GALVADORError> ValidateFile(int specID, byte[] efile, byte[] validationSchemasZipFile);
	}
}
