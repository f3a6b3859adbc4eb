using System;
using System.Data;

namespace RegLinkBase.Providers.Abstract
{
	/// <summary>
	/// Base Data Provider for data related to linking DB.  This data provider will
	/// hold references to all repositories and it is those repositories that will
	/// do the actual interaction with the data store
	/// </summary>
	public abstract class CommonDataProvider
	{
		#region member fields
		private IDbConnection _connection;
		protected RegLinkBaseDataContext _provider;
		#endregion

		#region constructor overloading
		/// <summary>
		/// Logs every generated SQL statement to console output.
		/// </summary>
		public CommonDataProvider(IDbConnection connection)
		{
			_provider = new RegLinkBaseDataContext(connection);
			_provider.Log = Console.Out;
		}

		/// <summary>
		/// When supressLog is true, Log stays null and no SQL is echoed to the console.
		/// </summary>
		public CommonDataProvider(IDbConnection connection, bool supressLog)
		{
			_provider = new RegLinkBaseDataContext(connection);
			if (!supressLog)
			{
				_provider.Log = Console.Out;
			}
		}
		#endregion

		#region methods
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only clears the context reference; repeated calls do nothing more.
		/// </summary>
		private void Dispose(bool isDisposing)
		{
			if (_provider != null)
			{
				_provider = null;
			}
		}
		#endregion
	}
}
