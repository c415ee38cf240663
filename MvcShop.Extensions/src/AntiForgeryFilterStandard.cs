namespace MvcShop.Extensions
{
    /// <summary>
    /// Minutes a form's anti-forgery token stays valid (AntiForgeryFilter).
    /// </summary>
    public static class AntiForgeryFilterStandard
    {
        public const int LogOn = 10;
        public const int Register = 30;
        public const int Default = 20;
    }
}
