/*
 * Three short-backed purchasing control kinds, numbered from 0.
 */
namespace Zalvario.Purchasing
{
	public enum ControlType : short
	{
		VoucherTypes = 0,
		PaymentTypes = 1,
		PrintedAlignmentForms = 2,
	}
}
