/*
 * Tracks how many times each search keyword is used and answers popularity queries over those
 * counts. SetKeyWordTimes either increments an existing row or creates one with count 1 through
 * Add. The read methods order keywords by SearchTimes and return plain strings. All of the work
 * goes through the inherited dataContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvcShop.Extensions;

namespace MvcShop.Models.Services
{
    public class KeyWordService : ServiceBase, IKeyWordService
    {
        public void Add(SearchKeyWord sKeyWord)
        {
            // dataContext stays open for the instance's later calls.
            dataContext.AddToSearchKeyWords(sKeyWord);
            dataContext.SaveChanges();
        }
        public void SetKeyWordTimes(string keyWord)
        {
            SearchKeyWord keyWordEntiry;
            // The lookup is an exact match on the keyword text, so each distinct string gets its
            // own counter.
            keyWordEntiry = dataContext.SearchKeyWords.FirstOrDefault(c => c.KeyWord == keyWord);
            //如果关键词已经存在了
            if (keyWordEntiry != null)
            {
                //则将此关键词的搜索次数增加1
                keyWordEntiry.SearchTimes += 1;
                dataContext.SaveChanges();
            }
            //反之则生成新的关键品并给添加到数据库里。
            else
            {
                keyWordEntiry = new SearchKeyWord() { KeyWord = keyWord, SearchTimes = 1 };
                // Add saves the new row itself, so this branch needs no separate SaveChanges.
                this.Add(keyWordEntiry);
            }
        }
        public IEnumerable<string> GetDefaultHotKeyWord()
        {

            // Returns the 15 most-searched keywords, or fewer if fewer exist.
            return dataContext.SearchKeyWords
                .OrderByDescending(kw => kw.SearchTimes)
                .Select(kw => kw.KeyWord)
                .Take(15)
                .ToList();
        }
        public IEnumerable<string> FindLikeKeyWords(string keyword)
        {
            // Prefix match: with keyword "ab", both "abc" and "ab" qualify. At most 10 are
            // returned, the most-searched first.
            return dataContext.SearchKeyWords
                    .Where(kw => kw.KeyWord.StartsWith(keyword))
                    .OrderByDescending(kw => kw.SearchTimes)
                    .Select(kw => kw.KeyWord)
                    .Take(10)
                    .ToList();
        }
    }
}
