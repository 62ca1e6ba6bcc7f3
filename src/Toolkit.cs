/*
 * Small text helpers shared by the library. SameText tells whether two texts are equal when case is
 * ignored, so "Alpha" and "ALPHA" match.
 */
using System;

namespace Avatar
    {
    public static class Toolkit
        {
        public static bool SameText(string a, string b)
            {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
