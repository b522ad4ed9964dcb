namespace DriveClass
{
	/// <summary>
	/// Summary description for Class1.
	/// </summary>
	public class Class1
	{
		/// <summary>
		/// Has an empty constructor and no members, and nothing shown uses it.
		/// </summary>
		public Class1()
		{
		}
	}
}
