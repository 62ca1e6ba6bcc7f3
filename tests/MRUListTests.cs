/*
 * Tests of MRUList through its public calls, each on a registry key of its own under
 * HKEY_CURRENT_USER that is deleted afterwards.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Xunit;

namespace Avatar.Tests
    {
    public class MRUListTests : IDisposable
        {
        /// <summary>
        /// A new GUID for each test instance gives every test its own key, so entries from one test
        /// never show up in another, and the "N" format leaves out hyphens.
        /// </summary>
        private readonly string key = @"Software\AvatarTests\" + Guid.NewGuid().ToString("N");

        public void Dispose()
            {
            // Passing false means no exception is thrown when the key was never created, as in the
            // missing-key test.
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }

        [Fact]
        public void AddPutsNewestFirstAndMovesAStoredTextUp()
            {
            MRUList.Add(key, "one");
            MRUList.Add(key, "two");
            MRUList.Add(key, "three");
            Assert.Equal(new List<string> { "three", "two", "one" }, MRUList.FetchList(key));

            // Adding a stored text again moves it to the front instead of storing a second copy.
            MRUList.Add(key, "one");
            Assert.Equal(new List<string> { "one", "three", "two" }, MRUList.FetchList(key));
            }

        [Fact]
        public void AddInAnotherCaseReplacesTheStoredForm()
            {
            MRUList.Add(key, "Alpha");
            MRUList.Add(key, "beta");
            // Matching ignores case, so "ALPHA" replaces "Alpha" and FetchList returns the newer
            // spelling.
            MRUList.Add(key, "ALPHA");
            Assert.Equal(new List<string> { "ALPHA", "beta" }, MRUList.FetchList(key));
            }

        [Fact]
        public void TwentySeventhTextRecyclesTheOldestLetter()
            {
            List<string> expected = new List<string>();
            for (int i = 1; i <= 27; i++)
                {
                MRUList.Add(key, "text" + i);
                // Inserting at index 0 mirrors the newest-first order; after 27 adds, removing
                // text1, the oldest, leaves the 26 texts the list is expected to keep.
                expected.Insert(0, "text" + i);
                }
            expected.Remove("text1");
            Assert.Equal(expected, MRUList.FetchList(key));
            }

        [Fact]
        public void FetchListOfAMissingKeyIsEmpty()
            {
            // No Add has run here, so the key does not exist yet.
            Assert.Empty(MRUList.FetchList(key));
            }

        [Fact]
        public void RemoveDeletesTheMatchAndKeepsTheOrder()
            {
            MRUList.Add(key, "one");
            MRUList.Add(key, "Two");
            MRUList.Add(key, "three");
            MRUList.Add(key, "four");

            MRUList.Remove(key, "three");
            Assert.Equal(new List<string> { "four", "Two", "one" }, MRUList.FetchList(key));

            // Remove also ignores case, so "TWO" deletes "Two".
            MRUList.Remove(key, "TWO");
            Assert.Equal(new List<string> { "four", "one" }, MRUList.FetchList(key));

            // Removing a text that is not stored leaves the list unchanged and does not throw.
            MRUList.Remove(key, "five");
            Assert.Equal(new List<string> { "four", "one" }, MRUList.FetchList(key));
            }
        }
    }
