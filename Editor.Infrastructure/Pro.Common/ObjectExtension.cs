/*
 * ToLong turns any object into a long through Convert.ToInt64.
 */
using System;

namespace Pro.Common
{
    public static class ObjectExtension
    {
        public static long ToLong(this object aValue)
        {
            return Convert.ToInt64(aValue);
        }
    }
}
