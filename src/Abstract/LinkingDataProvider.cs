using System;
using System.Data;

/// <summary>
/// Base Data Provider for data related to linking DB.  This data provider will
/// hold references to all repositories and it is those repositories that will
/// do the actual interaction with the data store
/// </summary>
namespace RegLinkBase.Providers.Abstract
{
	public abstract class LinkingDataProvider
	{
		#region member fields
		private IDbConnection _connection;
		protected LinkingDataContext _provider;
		#endregion

		#region constructor overloading
		/// <summary>
		/// Every SQL statement the context issues is written to console output.
		/// </summary>
		public LinkingDataProvider(IDbConnection connection)
		{
			_provider = new LinkingDataContext(connection);
			_provider.Log = Console.Out;
		}
		#endregion

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only clears the context reference, so later calls find it null and do nothing more.
		/// </summary>
		private void Dispose(bool isDisposing)
		{
			if (_provider != null)
			{
				_provider = null;
			}
		}
	}
}
