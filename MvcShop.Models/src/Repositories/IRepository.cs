/*
 * Generic data access contract: add, delete by entity or ICriteria, update by id, find by id,
 * criteria or page with an Order, count, and the separate SaveChanges and AcceptAllChanges calls.
 * FindQueryable returns IQueryable, so callers can compose further operators on it.
 */
namespace MvcShop.Models.Repositories
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public interface IRepository<T>
    {
        void Add(T entity);

        void Del(T entity);

        void Del(ICriteria criteria);

        void Update(int entityId, T entity);

        T Find(int entityId);

        IList<T> Find(ICriteria criteria);

        IList<T> FindAll();

        IList<T> Find(ICriteria criteria, int pageIndex, int pageSize, Order orderExpr);

        IQueryable<T> FindQueryable(ICriteria criteria, int page,int pageSize, Order orderExpr);

        int Count(ICriteria criteria);

        void SaveChanges();

        void AcceptAllChanges();
    }
}
