namespace MvcShop.Models.ViewDataModels
{
    /// <summary>
    /// 余额统计
    /// </summary>
    public class Overage
    {
        /// <summary>
        ///财务总余额
        /// </summary>
        public string AccountTotal { get; set; }
        /// <summary>
        /// 订单总余额
        /// </summary>
        public string OrdersTotal { get; set; }
        /// <summary>
        /// 差额
        /// </summary>
        public string Overages { get; set; }
    }
}
