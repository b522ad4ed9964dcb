using System.Collections.Generic ;



namespace FormulaParse
{
	/// <summary>
	/// Summary description for Stack.
	/// </summary>
	public class Stack
	{
		// Variable declarations.
		private int _Cursor;
		/// <summary>
		/// The top of the stack is the last list element, indexed by _Cursor.
		/// </summary>
		private List< string > _TokenList;

		// Constructor
		public Stack()
		{
			_TokenList = new List<string>();
			// -1 marks an empty stack, so Pop returns null instead of indexing out of range.
			_Cursor = -1; //#避免得到 top、pop 不允许的索引值，设为-1
		}

		// If the stack is empty, this property returns -1
		public int Top
		{
			get
			{
				return _Cursor;
			}
		}

		// Pop out the item at the top of the stack
		// After invoke, the item will be removed from the stack
		public string Pop()
		{
			// Returning null on empty lets callers loop with while (Pop() != null) to drain the
			// stack.
			if (_Cursor > -1)
			{
				// Move item at the top of stack into "aItem"
				string aItem = _TokenList[_Cursor];
				
				// Move the top of stack to next item
				_TokenList.RemoveAt(_Cursor);
				_Cursor--;

				return aItem;
			}
			else
			{

				return null;
			}

		}

		// Push data into the stack
		public void Push(string token)
		{
			_Cursor++;
			// _Cursor always equals Count - 1, so Insert here appends at the end.
			_TokenList.Insert(_Cursor, token);
		}
	}

}
