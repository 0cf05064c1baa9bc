/*
 * Reads typed values from DataRow table rows and from E2K text lines. GetValue converts the cell
 * of the first column that exists among several names and falls back to a default, and LabelField
 * uses it over the label columns. The E2K readers find a keyword as a space-delimited word outside
 * double-quoted text, then FillE2kParameterValue reads the space-separated tokens after it into an
 * E2kParameterValue, converting each with the invariant culture. The multi-line overloads call the
 * single-line reader line by line and stop at the first match, and one of them also requires a
 * second keyword's value to equal a given string.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public static class Ops
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetValue<T>(this DataRow row, string columnName,
            params string[] otherPossibleColumnNames)
        {
            // The fallback is "" for string and default(T) otherwise. It is returned for a null
            // row, a missing or DBNull cell, and any conversion failure.
            var result = default(T);
            if (typeof(T) == typeof(string))
                result = (T)Convert.ChangeType("", typeof(T));
            if (row == null)
                return result;
            var possibleColumnNames = new List<string>();
            possibleColumnNames.Add(columnName);
            possibleColumnNames.AddRange(otherPossibleColumnNames);
            // Names are tried in order, and the first column that exists decides the result. A
            // DBNull or unconvertible cell there returns the fallback; later names are not tried.
            foreach (var possibleColumnName in possibleColumnNames)
            {
                if (row.Table.Columns.Contains(possibleColumnName))
                {
                    try
                    {
                        var objResult = row[possibleColumnName];
                        if (objResult is DBNull)
                            return result;
                        else
                        {
                            // Bool cells are cast to string and compared case-insensitively with
                            // "yes". Any other text gives false, and a non-string cell throws into
                            // the catch below, which also gives false.
                            if (typeof(T) == typeof(bool))
                            {
                                if (((string)objResult).ToLower() == "yes")
                                    return (T)Convert.ChangeType(true, typeof(T));
                                else
                                    return (T)Convert.ChangeType(false, typeof(T));
                            }
                            else
                                return (T)Convert.ChangeType(objResult, typeof(T));
                        }
                    }
                    catch
                    {
                        return result;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The element label of a table row, from whichever label column the table has.
        /// </summary>
        public static string LabelField(this DataRow row)
        {
            // The first of these columns present in the table wins, even when its cell is empty.
            return GetValue<string>(row, "Label", "Frame", "Area", "Joint", "UniqueName");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetE2KValue(string parameter, string line, bool removeDoubleQuotation)
        {
            // Tabs and runs of spaces count as one separator, so tokens never contain whitespace.
            string[] arr = line.Split(new string[] { " ", "\t" }, StringSplitOptions.RemoveEmptyEntries);

            // The loop stops one short of the end because a matching last token has no value after
            // it.
            for (int i = 0; i < arr.Length - 1; i++)
            {
                if (parameter == arr[i] && !removeDoubleQuotation)
                {
                    return arr[i + 1];
                }
                if (parameter == arr[i])
                {
                    // Strips the first and last character without checking that they are quotes. A
                    // value of two characters or fewer is skipped, and the scan goes on to a later
                    // occurrence.
                    if (removeDoubleQuotation && arr[i + 1].Length > 2)
                        return arr[i + 1].Substring(1, arr[i + 1].Length - 2);
                }
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static E2kParameterValue<T> GetE2kValue<T>(this string line,
            string parameter, int numberOfValuesRequired = 1,
            params string[] otherPossibleParameters)
        {
            var result = new E2kParameterValue<T>();

            var parameters = new List<string>();
            parameters.Add(parameter);
            parameters.AddRange(otherPossibleParameters);

            // Tracks whether the scan is inside a double-quoted string, so keywords inside quoted
            // names are not matched. A doubled quote counts as an escaped quote and does not
            // toggle the state.
            var isInString = false;
            for (var i = 0; i < line.Length; i++)
            {
                if (line[i] == '"' && i < line.Length - 1)
                {
                    if (line[i + 1] != '"')
                        isInString = !isInString;
                    else
                    {
                        i++;
                        continue;
                    }
                }

                // The position is checked before the name, so the earliest occurrence of any alias
                // wins, not the first alias listed.
                foreach (var p in parameters)
                {
                    if (!isInString && i + p.Length + 1 < line.Length)
                    {
                        // The word must have a space before it, or start the line, and a space
                        // after it. At least one more character must follow, so a keyword at the
                        // very end of a line is not found.
                        if (i > 0 && line.Substring(i - 1, p.Length + 2) == " " + p + " " ||
                                   (i == 0 && line.Substring(i, p.Length + 1) == p + " "))
                        {
                            // For line STORY "L1" HEIGHT 120 and parameter HEIGHT, the match is at
                            // i=11 and reading starts at 18, which yields 120.
                            i = i + p.Length + 1;
                            result.Found = true;
                            FillE2kParameterValue(i, line, result, numberOfValuesRequired);

                            return result;
                        }
                    }
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static E2kParameterValue<T> GetE2kValue<T>(IEnumerable<string> lines,
            string parameter, int numberOfValuesRequired = 1,
            params string[] otherPossibleParameters)
        {
            var result = new E2kParameterValue<T>();
            foreach (var item in lines)
            {
                // Returns the first line that matches; otherwise returns the last line's unfound
                // result.
                result = GetE2kValue<T>(item, parameter, numberOfValuesRequired, otherPossibleParameters);
                if (result.Found)
                    return result;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static E2kParameterValue<T> GetE2kValue<T>(IEnumerable<string> lines,
            string[] parameters, string[] conditionPatameters, string conditionValue)
        {
            var result = new E2kParameterValue<T>();

            if (parameters.Length == 0)
                return result;

            // The first name is the main keyword and the rest are passed as aliases. The condition
            // keywords are split the same way below.
            var otherParameters = new string[] { };
            if (parameters.Length > 1)
            {
                otherParameters = new string[parameters.Length - 1];
                for (int i = 1; i < parameters.Length; i++)
                {
                    otherParameters[i - 1] = parameters[i];
                }
            }

            var otherConditionParameters = new string[] { };
            if (conditionPatameters.Length > 1)
            {
                otherConditionParameters = new string[conditionPatameters.Length - 1];
                for (int i = 1; i < conditionPatameters.Length; i++)
                {
                    otherConditionParameters[i - 1] = conditionPatameters[i];
                }
            }

            foreach (var item in lines)
            {
                // Only one value is read for the parameter and for the condition.
                var lineResult = GetE2kValue<T>(item, parameters[0], 1, otherParameters);
                if (lineResult.Found)
                {
                    var conditionResult = GetE2kValue<string>(item, conditionPatameters[0],
                        1, otherConditionParameters);
                    if (conditionResult.Found)
                    {
                        // Ordinal string comparison; the first line that both contains the
                        // parameter and has the exact condition value wins.
                        if (conditionResult.FirstValue == conditionValue)
                            return lineResult;
                    }
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillE2kParameterValue<T>(int index, string line, E2kParameterValue<T> result,
            int numberOfValuesRequired)
        {
            var numberOfValues = 0;
            var currentValue = "";
            var value = default(T);
            var isInString = false;
            for (var i = index; i < line.Length; i++)
            {
                // Skips spaces between tokens; a space only ends a token once characters have been
                // collected.
                if (currentValue == "" && line[i] == ' ')
                    continue;

                currentValue += line[i];

                if (line[i] == '"' && i < line.Length)
                {
                    // A doubled quote keeps one quote in the token and skips the second without
                    // toggling the quoted state.
                    if (i != line.Length - 1 && line[i + 1] == '"')
                    {
                        i++;
                        continue;
                    }
                    else
                        isInString = !isInString;
                }
                // A token ends at an unquoted space or at the line end. A token whose quote is
                // still open at the line end is dropped.
                if ( !isInString && 
                    (line[i] == ' ' || i == line.Length - 1))
                {
                    currentValue = currentValue.Trim();
                    // One surrounding quote is stripped only for string and bool; numeric tokens
                    // are converted as written.
                    if (typeof(T) == typeof(string) || typeof(T) == typeof(bool))
                    {
                        if (currentValue.StartsWith("\""))
                            currentValue = currentValue.Substring(1);
                        if (currentValue.EndsWith("\""))
                            currentValue = currentValue.Substring(0, currentValue.Length - 1);
                    }
                    
                    var temp = value;

                    // Any text other than "yes" (case-insensitive) leaves the bool false.
                    if (typeof(T) == typeof(bool))
                    {
                        if (currentValue.ToLower() == "yes")
                        {
                            temp = (T)Convert.ChangeType(true, typeof(T));
                        }
                    }
                    else
                    {
                        try
                        {
                            // A failed conversion is swallowed, and the token is still added as
                            // default(T), so Values keeps one entry per token.
                            temp = (T)Convert.ChangeType(currentValue, typeof(T), CultureInfo.InvariantCulture);
                            if (typeof(T) == typeof(string) && temp == null)
                                temp = (T)Convert.ChangeType("", typeof(T));
                        }
                        catch { }
                    }

                    result.Values.Add(temp);
                    // The index of the character that ended this token, which is the separating
                    // space or the last character of the line.
                    result.CharacterIndex = i;

                    numberOfValues++;
                    // At least one token is read even if numberOfValuesRequired is zero or
                    // negative. If the line runs out first, fewer values are added. For "LOAD 12.5
                    // 7" with double and 2 required, Values becomes 12.5 and 7.
                    if (numberOfValues < numberOfValuesRequired)
                        currentValue = "";
                    else
                        return;
                }
            }
        }
    }
}
