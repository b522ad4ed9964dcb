/*
 * Holds a function library's lookup key, invoking object and methods by name.
 */
using System.Collections;
namespace Common
{
	public class ClsMethodLib
	{
		public string Name;
		public object Invoker;
		public Hashtable MethodTable;
	}
}
