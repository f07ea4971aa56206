/*
 * Handles specs 218 and 225, whose efile holds two documents split by --MIME94xBoundary lines. It
 * copies each section's content into its own buffer and runs the shared XSD validation on both,
 * returning section one's errors followed by section two's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.IO;

namespace Syvetix.GALVADOR
{
	public class Nine4xXsdValidator : IEFPXsdValidator
	{
		public bool SupportsSpec(int specID)
		{
			return ((specID == 218) || (specID == 225));
		}

		public List<GALVADORError> ValidateFile(int specID, byte[] efile, byte[] validationSchemasZipFile)
		{
			int sectionNumber = 0;
			var ms1 = new MemoryStream();
			var ms2 = new MemoryStream();
			using (var w1 = new StreamWriter(ms1))
			using (var w2 = new StreamWriter(ms2))
			using (var ms = new MemoryStream(efile, false))
			using (var sr = new StreamReader(ms))
			{
				string line = null;
				// Each boundary line advances the section. Text before the first boundary or after
				// the second section is dropped, as are blank lines and Content- headers.
				while ((line = sr.ReadLine()) != null)
				{
					if (line.StartsWith("--MIME94xBoundary"))
					{
						sectionNumber++;
					}
					else if (line.Trim().Length != 0 && !line.StartsWith("Content-"))
					{
						if (sectionNumber == 1)
						{
							w1.WriteLine(line);
						}
						else if (sectionNumber == 2)
						{
							w2.WriteLine(line);
						}
					}
				}
			}

			// The writers are disposed by now, which flushes their text; MemoryStream.ToArray
			// still works after the stream is closed.
			var buffer1 = ms1.ToArray();
			var buffer2 = ms2.ToArray();

			var validation1Result = GALVADORXsdValidationHelper.PerformDefaultValidation(buffer1, validationSchemasZipFile);
			var validation2Result = GALVADORXsdValidationHelper.PerformDefaultValidation(buffer2, validationSchemasZipFile);
			validation1Result.AddRange(validation2Result);
			return validation1Result;
		}
	}
}
