namespace Common
{
	/// <summary>
	/// delecate
	/// </summary>
	#region Delecate definition
	public delegate string OnGetSymbolEventHandler(object sender, string varible);
	/// <summary>
	/// Raised by Preparse for each operand that is not a number.
	/// </summary>
	public delegate void OnMatchVariable(object sender, string variable);
	/// <summary>
	/// Raised by Preparse with the full function token, for example "MathLib.Gre".
	/// </summary>
	public delegate void OnMatchRelation(object sender, string relation);
	#endregion

	/// <summary>
	/// this interface dinifition the basic method of a parser
	/// </summary>
	#region Interface definition
	public interface IParser
	{
		#region Method
		void ImportMethodLib(object invoker);
		//公式计算 重要技术函数
		string Compute(string tokens);
		//根据产生的公式 解析出所有符号
		string Preparse(ref string tokens);
		#endregion

		#region eventhandler
		/// <summary>
		/// can be invoked when a event occured
		/// </summary>
		event OnGetSymbolEventHandler OnGetSymbolValue;
		/// <summary>
		/// Preparse only raises these events; Compute uses OnGetSymbolValue alone.
		/// </summary>
		event OnMatchVariable OnMatchVariable;
		event OnMatchRelation OnMatchRelation;
		#endregion
	}
	#endregion
}
