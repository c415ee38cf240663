/*
 * Generic Entity Framework repository over one entity set of the LorviZaEntities1 context. Most
 * reads and Del(criteria) go through EntitySet, an Entity SQL ObjectQuery filtered by an ICriteria
 * expression whose parameters become ObjectParameters. Add, Del(entity) and Update only stage
 * changes in the context until SaveChanges is called, while Del(criteria) saves at once. Paged
 * finds apply an Order before skipping, and list results pass through ToList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

namespace MvcShop.Models.Repositories
{
    public abstract class BaseRepositoryBase<T> : IRepository<T>
        where T : class
    {
        /// <summary>
        /// Context created per repository instance in the first two constructors, or passed in by
        /// the caller with the third, so several repositories can then share one unit of work.
        /// </summary>
        protected LorviZaEntities1 dataContext;
        private string _entitiesSetName;

        /// <summary>
        /// Leaves the set name null, so subclasses must assign EntitiesSetName before any query or
        /// Add, as the Helper and HelpCategory repositories do.
        /// </summary>
        public BaseRepositoryBase()
        {
            this.dataContext = BaseRepository.CreateDataContext();
        }

        public BaseRepositoryBase(bool defaultEntitySetName)
        {
            this.dataContext = BaseRepository.CreateDataContext();
            if (defaultEntitySetName)
            {
                // Naive plural of the type name, for example HelpCategory becomes HelpCategories
                // and Helper becomes Helpers.
                if (EntitySetName.EndsWith("y"))
                {
                    _entitiesSetName = EntitySetName.Remove(EntitySetName.Length - 1) + "ies";
                }
                else
                {
                    _entitiesSetName = EntitySetName + "s";
                }
            }
            else
            {
                // Passing false is rejected, so a caller wanting a custom set name must use the
                // constructor that takes one.
                throw new ArgumentNullException("entitiesSet");
            }
        }

        public BaseRepositoryBase(LorviZaEntities1 dataContext, string entitiesSetName)
        {
            if (dataContext == null)
                throw new ArgumentNullException("DataContext");
            if (string.IsNullOrEmpty(entitiesSetName))
                throw new ArgumentNullException("entitiesSet");

            this.dataContext = dataContext;
            _entitiesSetName = entitiesSetName;
        }

        protected string EntitySetName
        {
            get { return typeof(T).Name; }
        }

        protected string EntitiesSetName
        {
            get { return _entitiesSetName; }
            set { _entitiesSetName = value; }
        }

        /// <summary>
        /// Builds a fresh query over the bracketed set name on every access, so no filters or
        /// ordering carry over between calls.
        /// </summary>
        protected ObjectQuery<T> EntitySet
        {
            get { return dataContext.CreateQuery<T>("[" + EntitiesSetName + "]"); }
        }

        public virtual void Add(T entity)
        {
            dataContext.AddObject(EntitiesSetName, entity);
        }

        public virtual void Del(T entity)
        {
            dataContext.DeleteObject(entity);
        }

        public virtual void Del(ICriteria criteria)
        {
            // Matching rows are loaded, each marked deleted, then saved in one SaveChanges, which
            // also commits any other pending changes in the context.
            var entities = EntitySet.Where(criteria.Expression, criteria.Parameters.Select(p => new ObjectParameter(p.Name, p.Value)).ToArray());
            foreach (var entity in entities)
            {
                dataContext.DeleteObject(entity);
            }

            dataContext.SaveChanges();
        }

        public virtual void Update(int entityId, T entity)
        {
            T entityInDb = Find(entityId);

            entityInDb = entity;

            // Copies scalar values from the passed entity onto the tracked entity with the same
            // key in the set; it is not saved until SaveChanges.
            dataContext.ApplyPropertyChanges(EntitiesSetName, entityInDb);
        }

        public IList<T> Find(ICriteria criteria)
        {
            if (criteria == null)
                throw new ArgumentNullException("criteria");
            var query = EntitySet.Where(criteria.Expression, criteria.Parameters.Select(p => new ObjectParameter(p.Name, p.Value)).ToArray());
            return ToList(query);
        }



        public IList<T> FindAll()
        {
            return ToList(EntitySet);
        }

        /// <summary>
        /// Page is 1-based: page 3 with pageSize 10 skips 20 rows and takes up to 10, after
        /// ordering by orderExpr.
        /// </summary>
        public IList<T> Find(ICriteria criteria, int page, int pageSize, Order orderExpr)
        {
            if (criteria == null || orderExpr == null)
                throw new ArgumentNullException("criteria");
            var query = EntitySet.Where(criteria.Expression, criteria.Parameters.Select(p => new ObjectParameter(p.Name, p.Value)).ToArray());
            return ToList(orderExpr.OrderFrom(query).Skip((page - 1) * pageSize).Take(pageSize));
        }

        /// <summary>
        /// Same filter, order and paging as the list version, but returns the unexecuted query so
        /// callers can compose it further.
        /// </summary>
        public IQueryable<T> FindQueryable(ICriteria criteria, int page, int pageSize, Order orderExpr)
        {
            if (criteria == null || orderExpr == null)
                throw new ArgumentNullException("criteria");
            var query = EntitySet.Where(criteria.Expression, criteria.Parameters.Select(p => new ObjectParameter(p.Name, p.Value)).ToArray());
            return orderExpr.OrderFrom(query).Skip((page - 1) * pageSize).Take(pageSize);
        }

        public int Count(ICriteria criteria)
        {
            if (criteria == null)
                throw new ArgumentNullException("criteria");
            var query = EntitySet.Where(criteria.Expression, criteria.Parameters.Select(p => new ObjectParameter(p.Name, p.Value)).ToArray());
            return query.Count();
        }

        public void SaveChanges()
        {
            dataContext.SaveChanges();
        }

        public void AcceptAllChanges()
        {
            dataContext.AcceptAllChanges();
        }

        /// <summary>
        /// Looks up by a key column named after the type, for example Helper uses HelperId, and
        /// returns null when no row matches.
        /// </summary>
        public virtual T Find(int entityId)
        {
            return Find(new EqualParameterCriteria(EntitySetName + "Id", entityId)).FirstOrDefault();
        }

        /// <summary>
        /// Runs the query and rethrows any failure as ApplicationException carrying only the
        /// original message, dropping the inner exception.
        /// </summary>
        protected virtual IList<T> ToList(IQueryable<T> query)
        {
            IList<T> list;
            try
            {
                list = query.AsEnumerable().ToList();
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message);
            }
            return list;
        }
    }
}
