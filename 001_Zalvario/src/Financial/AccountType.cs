/*
 * Four short-backed account kinds, posting and unit, each with allocation variants.
 */
namespace Zalvario.Financial
{
	public enum AccountType : short
	{
		PostingAccount = 1,
		UnitAccount = 2,
		PostingAllocationAccount = 3,
		UnitAllocationAccount = 4,
	}
}
