/*
 * Purchasing document types as short values: Invalid is 0, then 1 to 6.
 */
namespace Zalvario.Purchasing
{
	public enum DocumentType : short
	{
		Invalid = 0,
		Invoice = 1,
		FinanceCharge = 2,
		MiscCharge = 3,
		Return = 4,
		CreditMemo = 5,
		Payment = 6,
	}
}
