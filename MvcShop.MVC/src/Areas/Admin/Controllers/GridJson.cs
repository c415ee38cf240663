namespace MvcShop.MVC.Areas.Admin.Controllers
{
    /// <summary>
    /// Grid JSON: { total, page, rows }, as the other grid actions send it.
    /// </summary>
    public class GridJson<T1, T2, T3>
    {
        public GridJson(T1 total, T2 page, T3 rows)
        {
            this.total = total;
            this.page = page;
            this.rows = rows;
        }

        public T1 total { get; private set; }
        public T2 page { get; private set; }
        public T3 rows { get; private set; }
    }
}
