/*
 * Contract for totals producers: three Supports filters by submission type, atlas type and
 * jurisdiction, a Priority value, and GetTotals, which also receives the creator's totals and an
 * additionalErrors list.
 */
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
	internal interface IEFPTotaler
	{
		bool SupportsSubmissionType(SubmissionType submissionType);

		bool SupportsAtlasType(string atlasType);

		bool SupportsJurisdiction(string jurisdiction);

		int Priority { get; }

		List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType);
	}
}
