/*
 * Provides two helpers for pipe-separated lists. SplitAndTrim splits, trims and drops empty
 * pieces: " a | |b " gives ["a","b"] and null gives an empty list. TrimAndJoin does the reverse,
 * skipping null or blank items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Azure.Execution.AzureNLP
{
    public static class StringExtensions
    {
        public static List<string> SplitAndTrim(this string input, char separator = '|')
        {
            return input?
                .Split(separator)
                .Select(value => value.Trim())
                .Where(value => !string.IsNullOrEmpty(value))
                .ToList() ?? new List<string>();
        }

        public static string TrimAndJoin<T>(this IEnumerable<T> values, string separator = " | ")
        {
            return string.Join(separator, values
                .Select(x => x?.ToString()?.Trim())
                .Where(v => !string.IsNullOrEmpty(v)));
        }
    }
}
