/*
 * Contract for pre-build validators such as Fed941Validator and StateUIValidator. The three
 * Supports methods filter by submission type, atlas type and jurisdiction, and Validate returns
 * the errors found for one company's filing.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
	internal interface IEFPValidator
	{
		bool SupportsSubmissionType(SubmissionType submissionType);

		bool SupportsAtlasType(string atlasType);

		bool SupportsJurisdiction(string jurisdiction);

		List<GALVADORError> Validate(IDataProvider dataProvider, SubmissionType submissionType, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, string atlasType, string jurisdiction, int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string companyID, string companyName, Dictionary<string, object> company, FilingInfo fileInfo, PaymentInfo payInfo, bool validateAfterFileBuild);
	}
}
