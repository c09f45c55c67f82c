/*
 * Exposes one static string-to-int map; with no initializer, it stays null until assigned.
 */
using System.Collections.Generic;

class SwitchLookup
{
    internal static Dictionary<string, int> Map;
}
