/****************************************************************************/
/*                                                                          */
/* MRU stands for "Most Recently Used."                                     */
/*                                                                          */
/* The purpose of this class is to manage the state of a Windows control    */
/* (that holds a list of items) in the following way:                       */
/*     1) keeps track of the items in the control's list (in the registry)  */
/*     2) makes sure that the most recently added/edited item in the list   */
/*	      appears at the top                                                */
/*                                                                          */
/****************************************************************************/

using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;

namespace Avatar
    {
    /// <summary>
    /// Keeps up to 26 entries under one registry key in the current user hive. Each entry is a
    /// string value named by a single lowercase letter, and the value named MRUList holds those
    /// letters in order, newest first. The public static methods each build a throwaway instance
    /// and call the protected helpers in sequence.
    /// </summary>
    public class MRUList
        {
        protected string GetValue(string registryKey, string name)
            {
            bool valueExists;
            return GetValue(registryKey, name, out valueExists);
            }

        /// <summary>
        /// Returns the value as text, or an empty string when either the subkey or the value is
        /// missing. valueExists tells a stored empty string apart from an absent value, and
        /// FetchList relies on that to skip letters with nothing behind them.
        /// </summary>
        protected string GetValue(string registryKey, string name, out bool valueExists)
            {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(registryKey);
            if (key != null)
                {
                try
                    {
                    Object val = key.GetValue(name);
                    if (val != null)
                        {
                        valueExists = true;
                        return val.ToString();
                        }
                    else
                        {
                        valueExists = false;
                        return "";
                        }
                    }
                finally
                    {
                    key.Close();
                    }
                }
            else
                {
                valueExists = false;
                return "";
                }
            }

        protected void SetValue(string registryKey, string name, string value)
            {
            // CreateSubKey builds the whole key path when it is missing, so the first Add on a
            // fresh key needs no setup.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKey);
                try
                {
                key.SetValue(name, value, RegistryValueKind.String);
                }
            finally
                {
                key.Close();
                }
            }

        protected void DeleteValue(string registryKey, string name)
            {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(registryKey, true);
            if (key != null)
                {
                try
                    {
                    key.DeleteValue(name);
                    }
                finally
                    {
                    key.Close();
                    }
                }
            }

        protected string GetMRUList(string registryKey)
            {
            return GetValue(registryKey, "MRUList");
            }

        // check for existence of text in registry
        protected bool TextExists(string registryKey, string text, out string sortKey, out string existingText)
            {
            // Scans every value except the MRUList index and stops at the first whose text matches
            // according to Toolkit.SameText. It returns that value's letter and its stored text.
            // Both outs are empty strings when nothing matches or the subkey is missing.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(registryKey);
            if (key != null)
                {
                try
                    {
                    string[] names = key.GetValueNames();
                    foreach (string name in names)
                        {
                        if (Toolkit.SameText(name, "MRUList"))
                            continue;

                        string t = (String)key.GetValue(name);
                        if (Toolkit.SameText(t, text))
                            {
                            sortKey = name;
                            existingText = t;
                            return true;
                            }
                        }
                    }
                finally
                    {
                    key.Close();
                    }

                sortKey = "";
                existingText = "";
                return false;
                }

            sortKey = "";
            existingText = "";
            return false;
            }

        protected void MoveSortKeyToTop(string registryKey, string sortKey)
            {
            string mruList = GetMRUList(registryKey);
            // An empty sortKey skips the removal, so the index is written back exactly as it was
            // read; Remove relies on this. Example: the index "bca" with sortKey "a" becomes "bc",
            // then "abc".
            if (!string.IsNullOrEmpty(sortKey))
                mruList = mruList.Replace(sortKey, "");
            mruList = sortKey + mruList;
            SetValue(registryKey, "MRUList", mruList);
            }

        protected string GetFirstAvailableSortKey(string registryKey)
            {
            string mruList = GetMRUList(registryKey);

            // Returns the lowest letter from a to z that is not yet in the index, so "bca" yields
            // "d". When all 26 letters are taken, it returns the last letter of the index, which
            // belongs to the oldest entry, so Add overwrites that value and moves its letter to
            // the front. An empty or missing index gives "a".
            if (!string.IsNullOrEmpty(mruList))
                {
                int start = Convert.ToInt32('a');
                int end = Convert.ToInt32('z');

                for (int i = start; i <= end; i++)
                    {
                    char next = Convert.ToChar(i);
                    string s = next.ToString();

                    if (!mruList.Contains(s))
                        {
                        return s;
                        }
                    }

                char last = mruList[mruList.Length - 1];
                return last.ToString();
                }

            return "a";
            }

        /// <summary>
        /// A matching entry keeps its letter and only moves to the front. New text gets a free or
        /// recycled letter, and its value is written before that letter is placed at the front of
        /// the index.
        /// </summary>
        public static void Add(string registryKey, string text)
            {
            MRUList mru = new MRUList();
            try
                {
                string key;
                string existingValue;
                if (mru.TextExists(registryKey, text, out key, out existingValue))
                    {
                    // A match found by SameText can still differ from text under this ordinal
                    // test; in that case the stored value is replaced with the new form.
                    if (existingValue != text)
                        {
                        mru.SetValue(registryKey, key, text);
                        }
                    mru.MoveSortKeyToTop(registryKey, key);
                    }
                else
                    {
                    key = mru.GetFirstAvailableSortKey(registryKey);
                    mru.SetValue(registryKey, key, text);
                    mru.MoveSortKeyToTop(registryKey, key);
                    }
                }
            finally
                {
                mru = null;
                }
            }

        public static void Remove(string registryKey, string text)
            {
            MRUList mru = new MRUList();
            try
                {
                string key;
                string existingValue;
                if (mru.TextExists(registryKey, text, out key, out existingValue))
                    {
                    // Only the value is deleted, and its letter stays in the index. FetchList then
                    // skips that letter because no value exists for it. The index is then written
                    // back with an empty key, which leaves the letter order as it was.
                    mru.DeleteValue(registryKey, key);
                    }
                mru.MoveSortKeyToTop(registryKey, "");
                }
            finally
                {
                mru = null;
                }
            }

        public static List<string> FetchList(string registryKey)
            {
            List<string> list = new List<string>();

            MRUList mru = new MRUList();
            try
                {
                string sortOrder = mru.GetMRUList(registryKey);
                // Walks the index letters in order and reads the value for each one, so the list
                // comes back newest first. Letters with no stored value are left out, and a
                // missing key yields an empty list.
                for (int i = 0; i <= sortOrder.Length - 1; i++)
                    {
                    string orderKey = sortOrder[i].ToString();
                    bool valueExists = false;
                    string value = mru.GetValue(registryKey, orderKey, out valueExists);
                    if (valueExists)
                        {
                        list.Add(value);
                        }
                    }
                }
            finally
                {
                mru = null;
                }

            return list;
            }
        }
    }
