/*
 * One bit per weekday or month, so any set fits in one value and None is the empty set.
 */
using System;

namespace Scheduler
{
    [Flags]
    public enum Weekdays
    {
        None = 0,
        Sunday = 1,
        /// <summary>
        /// Monday | Friday gives 2 + 32 = 34.
        /// </summary>
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }

    [Flags]
    public enum Months
    {
        None = 0,
        Jan = 1,
        Feb = 2,
        Mar = 4,
        Apr = 8,
        May = 16,
        Jun = 32,
        Jul = 64,
        Aug = 128,
        Sep = 256,
        Oct = 512,
        Nov = 1024,
        Dec = 2048
    }
}
