/*
 * Gift card recharge and order payment, each reporting success as bool.
 */
namespace MvcShop.Models.Services
{
    public interface IAmountService
    {
        bool UserRecharge(string giftCardNo, string giftCardKey, string userName);
        bool OrdersPay(string billNo, string userName);
    }
}
