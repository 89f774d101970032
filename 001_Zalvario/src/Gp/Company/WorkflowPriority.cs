namespace Zalvario.Gp.Company
{
	public enum WorkflowPriority : byte
	{
		Low = 1,
		Normal = 2,
		High = 3,
	}
}
