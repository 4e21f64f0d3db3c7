/*
 * Declares five static string-keyed integer dictionaries shared program-wide; nothing here creates
 * them, so each stays null until assigned.
 */
using System.Collections.Generic;

class LookupTables
{
    #region ディクショナリ
    internal static Dictionary<string, int> KeyCodes;

    internal static Dictionary<string, int> ItemIds;

    internal static Dictionary<string, int> ScreenIndexes;

    internal static Dictionary<string, int> ButtonCodes;

    internal static Dictionary<string, int> StatusCodes;
    #endregion
}
