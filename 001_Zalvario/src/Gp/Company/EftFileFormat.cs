namespace Zalvario.Gp.Company
{
	public enum EftFileFormat : byte
	{
		Domestic = 1,
		Foreign = 2
	}
}
