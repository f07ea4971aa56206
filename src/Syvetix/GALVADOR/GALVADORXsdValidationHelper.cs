/*
 * Chooses the schema validator for a spec and provides the standard XSD check the validators
 * share. PerformDefaultValidation loads the efile as XML and adds every non-empty schema in the
 * zip to one set. It records each validation event as a high-severity warning with code 3047
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Schema;
using Syvetix.Utils;
using System.IO;

namespace Syvetix.GALVADOR
{
	public class GALVADORXsdValidationHelper
	{
		private static List<IEFPXsdValidator> _xsdValidators;

		/// <summary>
		/// Returns the first discovered validator whose SupportsSpec accepts the ID, or null when
		/// none does; if several claim one spec, reflection order decides.
		/// </summary>
		public static IEFPXsdValidator GetXSDValidatorForSpec(int specID)
		{
			foreach (IEFPXsdValidator validator in XsdValidators)
			{
				if (validator.SupportsSpec(specID))
				{
					return validator;
				}
			}
			return null;
		}

		private static List<IEFPXsdValidator> XsdValidators
		{
			get
			{
				// Built once per process: every class in this assembly assignable to
				// IEFPXsdValidator is created through its parameterless constructor.
				if (_xsdValidators == null)
				{
					_xsdValidators = new List<IEFPXsdValidator>();

					Type iValidatorType = typeof(IEFPXsdValidator);
					var types = Assembly.GetExecutingAssembly().GetTypes().Where(t => iValidatorType.IsAssignableFrom(t) && t.IsClass);
					foreach (Type type in types)
					{
						_xsdValidators.Add((IEFPXsdValidator)Activator.CreateInstance(type));
					}
				}
				return _xsdValidators;
			}
		}

		


        public static List<GALVADORError> PerformDefaultValidation(byte[] efile, byte[] validationSchemasZipFile)
		{
			var errorList = new List<GALVADORError>();
			try
			{
				using (var stream1 = new System.IO.MemoryStream(efile))
				using (var reader = new System.Xml.XmlTextReader(stream1))
				{
					// With no resolver, external DTDs and entities referenced by the efile are not
					// fetched.
					reader.XmlResolver = null;
					var xdoc = XDocument.Load(reader);
					var schemas = new XmlSchemaSet();
					foreach (KeyValuePair<string, byte[]> kvp in ZipUtils.UnzipFiles(validationSchemasZipFile))
					{
						using (var validationMemoryStream = new System.IO.MemoryStream(kvp.Value))
						{
							if (validationMemoryStream.Length == 0) continue;
							var schema = XmlSchema.Read(validationMemoryStream, null);
							schema.SourceUri = kvp.Key; // to handle relative URI's in include or import tags
							schemas.Add(schema);
						}
					}
					xdoc.Validate(
						schemas,
						(s, a) => errorList.Add(new GALVADORError("Validation error: " + a.Message,
												GALVADORErrorType.Warning, GALVADORErrorSeverity.High, null, null, null,
												null, null, 3047))
					);
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
				// Any failure while loading, unzipping, reading a schema or validating adds one
				// generic 3047 warning; events already collected stay in the list.
				errorList.Add(new GALVADORError("The efile created did not pass schema validation. Please correct your data or contact support to resolve the issue. Validation error: An Unexpected error occurred while validating your efile",
									GALVADORErrorType.Warning, GALVADORErrorSeverity.High, null, null, null,
									null, null, 3047));
			}

			return errorList;
		}  
	}
}
