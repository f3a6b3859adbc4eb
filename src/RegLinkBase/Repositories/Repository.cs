/*
 * Gives LINQ to SQL access to the table of T in the context that the factory holds, fetching the
 * table from the factory's Context on every call. Inserts and deletes are only queued on that
 * context and reach the database when SaveAll hands over to the factory.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using RegLinkBase.Repositories.Interfaces;

namespace RegLinkBase.Repositories
{
	/// <summary>
	/// Works on the table of T in the factory's context; the filters stay expressions, so they run
	/// in the database.
	/// </summary>
	public class Repository<T> : IRepository<T> where T : class
	{
		#region member fields
		private readonly IDataContextFactory _dataContextFactory;
		#endregion

		#region constructor overloading
		public Repository(IDataContextFactory dataContextFactory)
		{
			_dataContextFactory = dataContextFactory;
		}
		#endregion

		#region properties
		private Table<T> Table
		{
			get { return _dataContextFactory.Context.GetTable<T>(); }
		}
		#endregion

		#region methods
		public IEnumerable<T> All()
		{
			// Returns the table itself, so nothing is read until the caller enumerates it, and
			// each enumeration queries again.
			return Table;
		}

		public IEnumerable<T> FindAll(Expression<Func<T, bool>> exp)
		{
			return Table.Where(exp);
		}

		public T Single(Expression<Func<T, bool>> exp)
		{
			return Table.Single(exp);
		}

		public T First(Expression<Func<T, bool>> exp)
		{
			return Table.First(exp);
		}

		public T FirstOrDefault(Expression<Func<T, bool>> exp)
		{
			return Table.FirstOrDefault(exp);
		}

		public void MarkForDeletion(T entity)
		{
			Table.DeleteOnSubmit(entity);
		}

		public T CreateInstance()
		{
			// T needs a public parameterless constructor; the entity is written only by a later
			// SaveAll.
			T entity = Activator.CreateInstance<T>();
			Table.InsertOnSubmit(entity);
			return entity;
		}

		public void SaveAll()
		{
			_dataContextFactory.SaveAll();
		}

		public void Dispose()
		{
			_dataContextFactory.Context.Dispose();
		}
		#endregion
	}
}
