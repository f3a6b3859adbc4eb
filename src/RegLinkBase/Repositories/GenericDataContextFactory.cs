using System;
using System.Data;
using System.Data.Linq;

namespace RegLinkBase.Repositories
{
	/// <summary>
	/// Builds a data context of type T on a connection string or on an open or closed connection.
	/// </summary>
	public static class GenericDataContextFactory
	{
		public static T GetDataContext<T>(string connectionString) where T : DataContext, new()
		{
			return (T)Activator.CreateInstance(typeof(T), connectionString);
		}

		public static T GetDataContext<T>(IDbConnection connection) where T : DataContext, new()
		{
			return (T)Activator.CreateInstance(typeof(T), connection);
		}
	}
}
