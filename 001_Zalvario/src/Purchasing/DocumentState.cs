/*
 * Purchasing document states as short values 0 to 4, with Invalid as 0.
 */
using Zalvario.Gp.Company;

namespace Zalvario.Purchasing
{
	public enum DocumentState : short
	{
		Invalid = 0,
		Work = 1,
		Open = 2,
		History = 3,
		All = 4
	}
}
