/*
 * Splits a search string on single spaces into at most two search terms, returned in a two-slot
 * array. A lone term or a null input leaves the second slot null.
 */
namespace MvcShop.MVC.Services
{
    /// <summary>
    /// 搜索功能关键词处理
    /// </summary>
    public static class KeyWordHandle
    {
        public static string[] Handle(string keyWord)
        {
            var kvRet = new string[2];
            string[] s = (keyWord ?? "").Trim().Split(' ');
            if (s.Length > 1)
            {
                var i = 0;
                foreach (var word in s)
                {
                    // "a  b c" gives [a, b]: the empty piece between the two spaces is skipped and
                    // c is dropped.
                    if (word != "" && i < 2)
                    {
                        kvRet[i] = word;
                        i++;
                    }
                }
            }
            else
            {
                kvRet[0] = s[0].TrimEnd();
            }
            return kvRet;
        }
    }
}
