namespace MvcShop.MVC.Test
{
    /// <summary>
    /// Write returns a string rather than void.
    /// </summary>
    public interface ILog
    {
        /// <summary>  
        /// 写Log  
        /// </summary>  
        /// <param name="MsgStr">Log内容</param>  
        string Write(string MsgStr);
    }
}
