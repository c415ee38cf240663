namespace MvcShop.MVC.Text
{
    /// <summary>
    /// Messages the member area shows on UsersHome/PageMessage.
    /// </summary>
    public static class UsersHome
    {
        public const string RemarkDelSuccessText = "删除成功。";
        public const string RemarkDelFailureText = "删除不成功~！没有这条记录。";
    }
}
