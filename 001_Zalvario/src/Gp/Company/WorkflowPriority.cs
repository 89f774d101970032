/*
 * Three short-backed workflow priorities, from Low 1 to High 3.
 */
namespace Zalvario.Gp.Company
{
	public enum WorkflowPriority : short
	{
		Low = 1,
		Normal = 2,
		High = 3,
	}
}
