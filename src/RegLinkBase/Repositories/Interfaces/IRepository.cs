/*
 * Generic entity store whose filters are expression trees, so a LINQ provider can translate them
 * into queries. Deletion is only marked and takes effect on SaveAll.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RegLinkBase.Repositories.Interfaces
{
    public interface IRepository<T> where T : class
    {
        IEnumerable<T> All();
        IEnumerable<T> FindAll(Expression<Func<T, bool>> exp);
        T Single(Expression<Func<T, bool>> exp);
        T First(Expression<Func<T, bool>> exp);
        T FirstOrDefault(Expression<Func<T, bool>> exp);
        void MarkForDeletion(T entity);
        T CreateInstance();
        void SaveAll();
        void Dispose();
    }
}
