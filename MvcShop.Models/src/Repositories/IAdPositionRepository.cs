/*
 * Adds a bool-returning check on an ad mark string.
 */
using System;
namespace MvcShop.Models.Repositories
{
    public interface IAdPositionRepository<T> : IRepository<T> where T : class
    {
        bool CheckAdMark(String mark);
    }
}
