using System.Data;
using System.Data.Linq;
using RegLinkBase.Repositories.Interfaces;

namespace RegLinkBase.Repositories
{
	/// <summary>
	/// Wraps one data context of type T, built once in the constructor and returned by Context on
	/// every call, so SaveAll submits the changes made through that same instance.
	/// </summary>
	public class DataContextFactory<T> : IDataContextFactory where T : DataContext, new()
	{
		#region member fields
		private readonly T _dataContext;
		private string _connectionString = string.Empty;
		#endregion

		#region constructor overloading
		public DataContextFactory(string connectionString)
		{
			_connectionString = connectionString;
			_dataContext = GenericDataContextFactory.GetDataContext<T>(connectionString);
		}

		/// <summary>
		/// This overload leaves _connectionString empty.
		/// </summary>
		public DataContextFactory(IDbConnection connection)
		{
			_dataContext = GenericDataContextFactory.GetDataContext<T>(connection);
		}
		#endregion

		#region properties
		public DataContext Context
		{
			get { return _dataContext; }
		}
		#endregion

		#region methods
		public void SaveAll()
		{
			_dataContext.SubmitChanges();
		}
		#endregion
	}
}
