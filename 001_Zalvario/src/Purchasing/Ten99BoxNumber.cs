namespace Zalvario.Purchasing
{
    /// <summary>
    /// Describes the 1099 box number (GP column TEN99BOXNUMBER, smallint).
    /// </summary>
    public enum Ten99BoxNumber : short
    {
    }
}
