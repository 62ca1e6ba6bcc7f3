/*
 * Holds the mutable state of a search as public fields: how many items are done out of a total,
 * whether the search was cancelled, and its output as either a list of results or a single result.
 */
using System.Collections.Generic;

namespace Avatar
    {
    public class SearchProgressState
        {
        public List<object> results;
        public object result;

        public int progress;
        public int total;

        public bool isCancelled;

        /// <summary>
        /// Each constructor fills either results or result and sets the other to null.
        /// </summary>
        public SearchProgressState(List<object> results, int progress, int total, bool isCancelled)
            {
            this.results = results;
            this.result = null;
            this.progress = progress;
            this.total = total;
            this.isCancelled = isCancelled;
            }

        public SearchProgressState(object result, int progress, int total, bool isCancelled)
            {
            this.result = result;
            this.results = null;
            this.progress = progress;
            this.total = total;
            this.isCancelled = isCancelled;
            }
        }
    }
