/*
 * Status codes for a submission, running from Submitted through building, submitting and
 * acknowledging to outcomes such as Cancelled, Errored and Rejected.
 */
namespace Syvetix.GALVADOR
{
	public enum SubmissionStatus
	{
		Submitted = 0,
		Approving = 1,
		Approved = 2,
		Building = 3,
		Built = 4,
		Submitting = 5,
		Acknowledging = 6,
		Acknowledged = 7,
		Cancelled = 8,
		Errored = 9,
		Rejected = 10,
		WaitingManualSubmission = 11,
		WaitingSnailMailSubmission = 12,
		ProcessingSubmission = 13,
		ProcessingAcknowledgement = 14,
		Other = 15,
		NoResult = 16
	}
}
