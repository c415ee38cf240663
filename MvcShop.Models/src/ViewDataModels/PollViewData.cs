/*
 * Fluent view data for a paged poll list: a caller starts from PollView.Data and chains With
 * methods to fill page index, item count, page total, keyword and option rows.
 */
using System;
using System.Collections.Generic;

namespace MvcShop.Models.ViewDataModels
{
    public class PollViewData
    {
        public int PageIndex { get; set; }
        public int Count { get; set; }
        public int Total { get; set; }
        public string KeyWord { get; set; }
        public IEnumerable<ViewPollOptions> ViewPollOptions { get; set; }

        public PollViewData WithPageIndex(int pageIndex)
        {
            PageIndex = pageIndex;
            return this;
        }

        public PollViewData WithCount(int count)
        {
            Count = count;
            return this;
        }

        /// <summary>
        /// Ceiling division of Count by pageSize with a floor of one, so WithCount must run first;
        /// Count 25 and pageSize 10 give (25+9)/10 = 3, Count 0 gives 1.
        /// </summary>
        public PollViewData WithTotal(int pageSize)
        {
            Total = Math.Max((Count + pageSize - 1) / pageSize, 1);
            return this;
        }

        public PollViewData WithKeyWord(string keyWord)
        {
            KeyWord = keyWord;
            return this;
        }

        public PollViewData WithViewPollOptions(IEnumerable<ViewPollOptions> viewPollOptions)
        {
            this.ViewPollOptions = viewPollOptions;
            return this;
        }
    }

    public static class PollView
    {
        /// <summary>
        /// Each read yields a new instance, so separate chains never share state.
        /// </summary>
        public static PollViewData Data
        {
            get { return new PollViewData(); }
        }
    }

    public class ViewPollOptions
    {
        public int PollOptionId { get; set; }
        public string Subject { get; set; }
        public string Options { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// Nullable, so an option with no recorded ballot count can be represented.
        /// </summary>
        public int? Ballots { get; set; }
    }
}
