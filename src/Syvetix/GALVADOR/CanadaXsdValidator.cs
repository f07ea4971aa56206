/*
 * Handles specs 470, 471 and 472. It runs the shared XSD validation and passes each error message
 * through the pattern table in RegexErrors. It then keeps only the first error for each distinct
 * final message text, in the order the errors were reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using Syvetix.Utils;
using System.Text.RegularExpressions;

namespace Syvetix.GALVADOR
{
	public class CanadaXsdValidator : IEFPXsdValidator
	{
		private static Dictionary<string, string> _regexErrors;

		public bool SupportsSpec(int specID)
		{
			return (specID == 470) || (specID == 471) || (specID == 472);
		}

		public List<GALVADORError> ValidateFile(int specID, byte[] efile, byte[] validationSchemasZipFile)
		{
			List<GALVADORError> validationResults = GALVADORXsdValidationHelper.PerformDefaultValidation(efile, validationSchemasZipFile);
			List<GALVADORError> filteredResult = new List<GALVADORError>();
			// Holds the texts already kept. The check runs after rewriting, so two raw messages
			// rewritten to the same text are reported once.
			List<string> alreadyReported = new List<string>();
						
			//clean up error messages
			foreach (GALVADORError error in validationResults)
			{
				// Patterns are tried in turn against the current message, so a later pattern sees
				// text already replaced by an earlier one.
				foreach (KeyValuePair<string, string> pair in RegexErrors)
				{
					Match m2 = Regex.Match(error.Message, pair.Key);
					if (m2.Success)
					{
						//has a replacement that should be formatted 
						if (m2.Captures.Count == 1)
							error.Message = string.Format(pair.Value, m2.Result("$1"));
						else
							//doesn't have any captures, no formatting
							error.Message = pair.Value;
					}
				}

				if (!alreadyReported.Contains(error.Message))
				{
					alreadyReported.Add(error.Message);
					filteredResult.Add(error);
				}
			}
			
			return filteredResult;
		}



		/// <summary>
		/// Static and created lazily on first read, so every instance shares one table.
		/// </summary>
		private static Dictionary<string, string> RegexErrors
		{
			get
			{
				if (_regexErrors == null)
				{
					_regexErrors = new Dictionary<string, string>();
				}
				return _regexErrors;
			}
		}
	}
}
