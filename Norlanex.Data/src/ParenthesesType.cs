namespace Norlanex.Data
{
	/// <summary>
	/// Position of the parentheses in an SQL statement
	/// </summary>
	public enum ParenthesesType
	{
		/// <summary>
		/// The explicit values fix the numbering, so reordering members keeps existing stored
		/// values.
		/// </summary>
		START = 0,
		END = 1,
		NONE = 2
	}

	/// <summary>
	/// The types of WHERE clauses
	/// </summary>
	public enum WhereType
	{
		AND = 0,
		OR = 1
	};
}
