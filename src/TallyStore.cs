/*
 * Declares two shared static string-to-count dictionaries without initializers, so both stay null
 * until assigned.
 */
using System.Collections.Generic;

class TallyStore
{
    internal static Dictionary<string, int> StringCounts;

    internal static Dictionary<string, int> LookupCounts;
}
