using System.Data.SqlClient;

namespace Norlanex.Data
{
	/// <summary>
	/// Interface which defines all the entity methods. Currently only two methods are defined.
	/// The Clear and TranslateData methods.
	/// </summary>
	public interface NorlanexEntityInterface
	{
		/// <summary>
		/// Clears all the data held in an entity
		/// </summary>
		void Clear();

		/// <summary>
		/// Translates data from a data reader into the member variables of a
		/// database entity. Because the members are private providing public
		/// access to this is required
		/// </summary>
		/// <param name="reader">A SqlDataReader object</param>
		void TranslateData(SqlDataReader reader);
	}
}
