/*
 * Static string helpers: cutting out or removing text between markers, deleting fixed sets of
 * table strings, extracting digits, regex groups and numbers, formatting a TimeSpan and searching
 * an array. Several methods catch exceptions and return an empty string or their input instead of
 * throwing; IncrementFirstNumber builds on MatchNumbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

public sealed class TextUtils
{
    /// <summary>
    /// Returns the text after the first startMarker up to the next endMarker. Example: "a[b]c" with
    /// "[" and "]": num is 2, IndexOf gives 3, length 1, result "b". A missing endMarker makes the
    /// length negative, Substring throws and the empty string is returned.
    /// </summary>
    public static string ExtractBetween(string text, string startMarker, string endMarker)
    {
        string extracted = string.Empty;
        int num = text.IndexOf(startMarker);
        string result;
        if (num == -1)
        {
            result = string.Empty;
        }
        else
        {
            num += startMarker.Length;
            int num2 = text.IndexOf(endMarker, num) - num;
            try
            {
                extracted = text.Substring(num, num2);
            }
            catch
            {
            }
            result = extracted;
        }
        return result;
    }

    /// <summary>
    /// Removes from the first startMarker up to, but not including, the following endMarker.
    /// Example: "a[b]c" removes index 1, length 2, giving "a]c". If either marker is missing the
    /// call throws and the empty string, not the input, comes back.
    /// </summary>
    public static string RemoveBetween(string text, string startMarker, string endMarker)
    {
        string remaining = string.Empty;
        int startIndex = text.IndexOf(startMarker);
        try
        {
            int length = text.IndexOf(endMarker, startIndex) - startIndex;
            remaining = text.Remove(startIndex, length);
        }
        catch
        {
        }
        return remaining;
    }

    public static string StripMarkup(string text)
    {
        string result;
        try
        {
            // Null text or an invalid pattern ends in an empty string.
            result = Regex.Replace(text, StringTable.Get(-1074117831), string.Empty);
        }
        catch
        {
            result = string.Empty;
        }
        return result;
    }

    public static string CleanText(string text)
    {
        // Five strings share one replacement and four are deleted; each Replace runs on the
        // previous output, so reordering can change results when the strings overlap.
        text = text.Replace(StringTable.Get(-1074117846), StringTable.Get(-1074126346));
        text = text.Replace(StringTable.Get(-1074117850), StringTable.Get(-1074126346));
        text = text.Replace(StringTable.Get(-1074117807), StringTable.Get(-1074126346));
        text = text.Replace(StringTable.Get(-1074117811), StringTable.Get(-1074126346));
        text = text.Replace(StringTable.Get(-1074117767), StringTable.Get(-1074126346));
        text = text.Replace(StringTable.Get(-1074117770), string.Empty);
        text = text.Replace(StringTable.Get(-1074117792), string.Empty);
        text = text.Replace(StringTable.Get(-1074114601), string.Empty);
        text = text.Replace(StringTable.Get(-1074117989), string.Empty);
        return text;
    }

    public static string RemoveNoiseCharacters(string text)
    {
        text = text.Replace(StringTable.Get(-1074129855), string.Empty);
        text = text.Replace(StringTable.Get(-1074129791), string.Empty);
        text = text.Replace(StringTable.Get(-1074117993), string.Empty);
        text = text.Replace(StringTable.Get(-1074116509), string.Empty);
        text = text.Replace(StringTable.Get(-1074118001), string.Empty);
        text = text.Replace(StringTable.Get(-1074129813), string.Empty);
        text = text.Replace(StringTable.Get(-1074118009), string.Empty);
        text = text.Replace(StringTable.Get(-1074117953), string.Empty);
        text = text.Replace(StringTable.Get(-1074130008), string.Empty);
        return text;
    }

    /// <summary>
    /// Keeps only the characters 0 to 9 and drops the rest: "a1b-23" gives "123".
    /// </summary>
    public static string StripDigits(string text)
    {
        string digits = string.Empty;
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] <= '9' && text[i] >= '0')
            {
                digits += text[i];
            }
        }
        return digits;
    }

    public static string GetFileName(string path)
    {
        string text = string.Empty;
        // With no separator, startIndex is 0 and the whole path is returned; a trailing separator
        // gives an empty string.
        int startIndex = path.LastIndexOf(StringTable.Get(-1074129855)) + 1;
        int length = path.Length - startIndex;
        try
        {
            text = path.Substring(startIndex, length);
        }
        catch
        {
            text = string.Empty;
        }
        return text;
    }

    public static string MatchFirstGroup(string text, string pattern)
    {
        Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
        Match match = regex.Match(text);
        string result;
        if (match.Success)
        {
            // Group 1 of the first match only; a pattern without a group 1 yields an empty value,
            // as does no match.
            result = match.Groups[1].Value;
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }

    /// <summary>
    /// Only the Hours, Minutes and Seconds components are used, so whole days are dropped, and each
    /// zero or negative component is skipped; a zero span gives an empty string.
    /// </summary>
    public static string FormatDuration(TimeSpan duration)
    {
        string text = string.Empty;
        int hours = duration.Hours;
        int minutes = duration.Minutes;
        int seconds = duration.Seconds;
        if (hours > 0)
        {
            text = text + hours.ToString() + StringTable.Get(-1074117961);
        }
        if (minutes > 0)
        {
            text = text + StringTable.Get(-1074125313) + minutes.ToString() + StringTable.Get(-1074117984);
        }
        if (seconds > 0)
        {
            text = text + StringTable.Get(-1074125313) + seconds.ToString() + StringTable.Get(-1074117927);
        }
        return text;
    }

    public static int IndexOfString(string[] items, string value, bool caseSensitive)
    {
        int result;
        if (caseSensitive)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] == value)
                {
                    result = i;
                    return result;
                }
            }
            result = -1;
        }
        else
        {
            for (int j = 0; j < items.Length; j++)
            {
                // string.Compare with ignoreCase compares using the current culture, whereas the
                // branch above uses ordinal equality.
                if (string.Compare(items[j], value, true) == 0)
                {
                    result = j;
                    return result;
                }
            }
            result = -1;
        }
        return result;
    }

    /// <summary>
    /// Repeatedly deletes from the first startMarker through the end of the next endMarker, markers
    /// included: "a&lt;b&gt;c&lt;d&gt;e" gives "ace". The break stops the loop when endMarker
    /// occurs only before startMarker, since Contains would stay true forever.
    /// </summary>
    public static string RemoveSection(string text, string startMarker, string endMarker)
    {
        while (text.Contains(startMarker) && text.Contains(endMarker))
        {
            int startIndex = text.IndexOf(startMarker);
            int endIndex = text.IndexOf(endMarker, startIndex);
            if (endIndex == -1)
            {
                break;
            }
            int num = endIndex + endMarker.Length;
            text = text.Remove(startIndex, num - startIndex);
        }
        return text;
    }

    /// <summary>
    /// Takes the first MatchNumbers result, finds its last occurrence in text, and rewrites that
    /// occurrence through the table format applied to its int value. Example: "a7b7" with first
    /// match "7" rewrites the second 7. No match, a non-integer or an int overflow returns text
    /// unchanged.
    /// </summary>
    public static string IncrementFirstNumber(string text)
    {
        string result;
        try
        {
            List<string> list = TextUtils.MatchNumbers(text);
            string number = list[0];
            string prefix = text.Substring(0, text.LastIndexOf(number));
            int num = text.LastIndexOf(number) + number.Length;
            string suffix = text.Substring(num, text.Length - num);
            number = string.Format(StringTable.Get(-1074123051), int.Parse(number));
            result = prefix + number + suffix;
        }
        catch
        {
            result = text;
        }
        return result;
    }

    /// <summary>
    /// Collects group 1 of each successive match; if an exception occurs, the matches gathered so
    /// far are still returned.
    /// </summary>
    public static List<string> MatchNumbers(string text)
    {
        List<string> list = new List<string>();
        List<string> result;
        try
        {
            Regex regex = new Regex(StringTable.Get(-1074117934), RegexOptions.IgnoreCase);
            Match match = regex.Match(text);
            while (match.Success)
            {
                list.Add(match.Groups[1].Value);
                match = match.NextMatch();
            }
        }
        catch
        {
        }
        result = list;
        return result;
    }
}
