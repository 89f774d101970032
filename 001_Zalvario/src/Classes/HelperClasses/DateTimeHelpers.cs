/*
 * Supplies the fixed date 1 January 1900 as a minimum date.
 */
using System;

namespace Zalvario.Classes.HelperClasses
{
    public class DateTimeHelpers
    {
        public static DateTime GetMinDate()
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
