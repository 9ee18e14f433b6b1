/*
 * String extension helpers: detecting blank or NUL-leading text, replacing characters that are not
 * valid in file names, and a case-aware Contains that accepts a null source.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Telrelix.Launcher.Helpers;

public static class FunctionHelper
{
    public static bool IsZeroOrNothing(this string str)
    {
        return string.IsNullOrWhiteSpace(str) || str.Trim()[0] == (char)0;
    }

    public static string GetValidFileName(this string name)
    {
        // Escape a string for use in a reg ex as a literal
        string escape = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
        // A trailing run of dots, together with any invalid characters just before it, becomes one
        // underscore, and every other run of invalid characters also becomes one underscore.
        string pattern = string.Format("([{0}]*\\.+$)|([{0}]+)", escape);
        string val = Regex.Replace(name, pattern, "_");
        return val;
    }

    public static bool Contains(this string source, string toCheck, StringComparison comparisonType)
    {
        // When the source is null, the lifted comparison with null is false.
        return source?.IndexOf(toCheck, comparisonType) >= 0;
    }
}
