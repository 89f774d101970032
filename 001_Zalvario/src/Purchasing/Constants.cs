/*
 * Holds a shared batch source string constant for purchasing.
 */
namespace Zalvario.Purchasing
{
	public static class Constants
	{
		public const string ComputerChecksBatchSource = "XPM_Cchecks";
	}
}
