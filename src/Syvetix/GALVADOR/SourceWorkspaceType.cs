/*
 * Where a filing originates; ValidationHelper skips its liability comparisons for DMF.
 */
namespace Syvetix.GALVADOR
{
	public enum SourceWorkspaceType
	{
		GO = 0,
		GSC = 1,
		GSCUpload = 2,
		DMF = 3,
		PTM = 4,
		SubmitterOffline = 5,
		FilerOrWebInquiry = 6
	}
}
