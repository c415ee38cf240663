namespace MvcShop.MVC.Test
{
    /// <summary>
    /// Takes raw log text and returns the formatted form.
    /// </summary>
    public interface ILogFormatter
    {
        /// <summary>  
        /// 格式化Log  
        /// </summary>  
        /// <param name="MsgStr">Log内容</param>  
        string Format(string MsgStr);
    }
}
