/*
 * Ten workflow approval states as short values 1 to 10, NotSubmitted first.
 */
namespace Zalvario.Gp.Company
{
	public enum WorkflowApprovalStatus : short
	{
		NotSubmitted = 1,
		Submitted = 2,
		NotNeeded = 3,
		PendingApproval = 4,
		PendingChanges = 5,
		Approved = 6,
		Rejected = 7,
		Ended = 8,
		NotActivated = 9,
		Deactivated = 10,
	}
}
