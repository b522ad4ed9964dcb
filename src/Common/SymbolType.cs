namespace Common
{
	/// <summary>
	/// this class defination enimurator of all parser .
	/// </summary>
	public enum SymbolType
	{
		/// <summary>
		/// Values start at 0 and count up, so INT is 1, FLOAT 2, DOUBLE 3.
		/// </summary>
		BYTE  = 0,
		INT,
		FLOAT,
		DOUBLE

	}

}
