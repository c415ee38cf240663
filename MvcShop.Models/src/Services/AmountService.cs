/*
 * Moves money into and out of a user's stored balance, which is kept as an encrypted string that
 * SymmetricMethod decrypts to a decimal, changes and encrypts again. Each method opens the shared
 * context's connection, begins a transaction on it and edits entities, then calls SaveChanges
 * before Commit. An exception rolls back any begun transaction and returns false, and the finally
 * block closes the connection. UserRecharge spends an unused gift card into the balance; OrdersPay
 * takes an unpaid order's total out of it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using MvcShop.Models;
using MvcShop.Models.Repositories;

namespace MvcShop.Models.Services
{
    /// <summary>
    /// 账户服务
    /// </summary>
    public class AmountService : ServiceBase,IAmountService
    {
        /// <summary>
        /// 用礼品卡为账户充值
        /// </summary>
        /// <param name="giftCardNo">礼品卡号</param>
        /// <param name="giftCardKey">礼品卡密钥</param>
        /// <param name="userName"></param>
        /// <returns>true：充值成功；false：充值失败</returns>
        public bool UserRecharge(string giftCardNo, string giftCardKey, string userName)
        {
            bool result = false;
            System.Data.Common.DbTransaction trans = null;
            try
            {
                // The connection must be open before BeginTransaction can be called on it.
                dataContext.Connection.Open();

                trans = dataContext.Connection.BeginTransaction();

                // Card number, key and IsUsed==false must all match; an unknown or already used
                // card gives null and the method returns false without saving or committing.
                GiftCard gc = (from c in dataContext.GiftCards
                               where c.GiftCardNo == giftCardNo && c.GiftCardKey == giftCardKey && c.IsUsed == false
                               select c).FirstOrDefault();

                if (gc != null)
                {
                    Extensions.Encryption.SymmetricMethod sm = new Extensions.Encryption.SymmetricMethod();
                    // These card changes and the balance change below are written by the same
                    // SaveChanges call.
                    gc.IsUsed = true;
                    gc.UserName = userName;
                    gc.UsedTime = DateTime.Now;

                    UserAmount ua = (from c in dataContext.UserAmounts
                                     where c.UserName == userName
                                     select c).FirstOrDefault();
                    // A user with no balance row gets a new one holding just the card value;
                    // otherwise the card value is added, so a balance of 50 plus a card of 30 is
                    // stored, encrypted, as 80.
                    if (ua != null)
                    {
                        decimal value = Convert.ToDecimal(sm.Decrypto(ua.Amount));
                        ua.Amount =sm.Encrypto((value + gc.GiftCardValue).ToString());
                    }
                    else
                    {
                        UserAmount uaa = new UserAmount();
                        uaa.UserName = userName;
                        uaa.Amount = sm.Encrypto(gc.GiftCardValue.ToString());
                        dataContext.AddToUserAmounts(uaa);
                    }
                    this.dataContext.SaveChanges();
                    trans.Commit();
                    result = true;
                }
            }
            catch (Exception e)
            {
                if (trans != null)
                    trans.Rollback();
                // Any failure, including a decryption that yields text Convert.ToDecimal cannot
                // parse, ends here with false.
                return false;
            }
            finally
            {
                // Runs on every path, including the return inside catch, so the connection opened
                // above is closed each time.
                if (dataContext != null && dataContext.Connection.State != ConnectionState.Closed)
                    dataContext.Connection.Close();
            }
            return result;

        }
        /// <summary>
        /// 使用余额进行订单支付
        /// </summary>
        /// <param name="billNo">订单号</param>
        /// <returns></returns>
        public bool OrdersPay(string billNo, string userName)
        {
            bool result = false;
            System.Data.Common.DbTransaction trans = null;
            try
            {
                dataContext.Connection.Open();

                trans = dataContext.Connection.BeginTransaction();

                // A user with no balance row leaves result false, and nothing is changed or
                // committed.
                UserAmount ua = (from c in dataContext.UserAmounts
                                 where c.UserName == userName
                                 select c).FirstOrDefault();

                if (ua != null)
                {
                    decimal value = 0;
                    Extensions.Encryption.SymmetricMethod sm = new Extensions.Encryption.SymmetricMethod();

                    // The order must belong to the same user, so one user's balance cannot pay
                    // another user's bill; an order already paid is not paid again.
                    Orders order = (from od in dataContext.Orderses
                                    where od.UserName == userName && od.BillNo == billNo
                                    select od).FirstOrDefault();

                    if (order != null && order.IsPayment != true)
                    {
                        value = Convert.ToDecimal(sm.Decrypto(ua.Amount));
                        decimal remainder = value - order.TotalValue;
                        // A remainder of 0 or more pays the order: a balance of 100 pays an order
                        // of 100. Otherwise nothing is saved and no commit happens.
                        if (remainder >= 0)
                        {
                            // A balance of 120 and a total of 100 leave 20, which is encrypted and
                            // stored in place of the old amount.
                            ua.Amount = sm.Encrypto(remainder.ToString());
                            order.IsPayment = true;

                            // The new balance and the paid flag are saved together and then
                            // committed.
                            this.dataContext.SaveChanges();
                            trans.Commit();

                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (Exception e)
            {
                if (trans != null)
                    trans.Rollback();
                return false;
            }
            finally
            {
                if (dataContext != null && dataContext.Connection.State != ConnectionState.Closed)
                    dataContext.Connection.Close();
            }
            return result;

        }
    }
}
