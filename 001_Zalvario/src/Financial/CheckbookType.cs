/*
 * Checkbook kinds as short values: Chequeing 1, Savings 2.
 */
using System.Xml.Serialization;

namespace Zalvario.Financial
{
	public enum CheckbookType : short
	{
		Chequeing = 1,
		Savings = 2
	}
}
