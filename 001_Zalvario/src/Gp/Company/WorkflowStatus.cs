/*
 * Short-backed workflow states 1 to 10; members suffixed _Depricated hold values 2, 8 and 10.
 */
namespace Zalvario.Gp.Company
{
	public enum WorkflowStatus : short
	{
		NotSubmitted = 1,
		Submitted_Depricated = 2,
		NoActionNeeded = 3,
		PendingUserAction = 4,
		Recalled = 5,
		Completed = 6,
		Rejected = 7,
		WorkflowEnded_Depricated = 8,
		NotActivated = 9,
		Deactivated_Depricated = 10,
	}
}
