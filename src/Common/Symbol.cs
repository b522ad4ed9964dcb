/*
 * One variable entry: its name, defining expression and cached value.
 */
using System;
namespace Common
{
	/// <summary>
	/// Symbol 的摘要说明.
	/// </summary>
	public class Symbol
	{
		public string Name;
		public SymbolType Type;
		public string Expr;
		public string Value;
		public string RetAddr;
	}
}
