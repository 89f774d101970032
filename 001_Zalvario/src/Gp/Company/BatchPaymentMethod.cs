/*
 * Byte-backed batch payment methods; no member has the value 2.
 */
namespace Zalvario.Gp.Company
{
	public enum BatchPaymentMethod : byte
	{
		Check = 0,
		EFT = 1,
		CreditCard = 3
	}
}
