namespace Zalvario.Purchasing
{
	/// <summary>
	/// Describes the default 1099 box number (GP column DEFTEN99BOXNUMBER, smallint).
	/// </summary>
	public enum Default1099BoxNumber : short
	{
	}
}
