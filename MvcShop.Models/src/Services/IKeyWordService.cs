/*
 * Search keyword calls: add a SearchKeyWord, set times for a keyword string, and list hot keywords
 * and matches for a keyword.
 */
using System.Collections.Generic;
namespace MvcShop.Models.Services
{
    public interface IKeyWordService
    {
        void Add(SearchKeyWord keyWord);
        void SetKeyWordTimes(string keyWord);
        IEnumerable<string> GetDefaultHotKeyWord();
        IEnumerable<string> FindLikeKeyWords(string keyword);
    }
}
