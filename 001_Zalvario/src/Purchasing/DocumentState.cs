using Zalvario.Gp.Company;

namespace Zalvario.Purchasing
{
	public enum DocumentState : byte
	{
		Invalid = 0,
		Work = 1,
		Open = 2,
		History = 3,
		All = 4
	}
}
