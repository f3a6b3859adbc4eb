using System;

namespace RegLinkBase.Providers.Types
{
	/// <summary>
	/// Returned by simple query.  Implements as standalone class so contract is established
	/// </summary>
	[Serializable]
	public class QueryResult
	{
		/// <summary>
		/// The id is carried as a string, not a number.
		/// </summary>
		public string id { get; set; }
		public string name { get; set; }
	}
}
