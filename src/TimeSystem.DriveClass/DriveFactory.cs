/*
 * Builds objects by reflection. CreateDrive loads the assembly named by path, creates the type
 * named path plus "." plus the given name, and casts the result to IDrive.
 */
using System.Reflection;
namespace TimeSystem.DriveClass
{
    public sealed class DriveFactory
    {
        private static readonly string path = "TimeSystem.DriveClass";
        public static object CreateObject(string path, string CacheKey)
        {
            object objType = null;
            try
            {
                objType = Assembly.Load(path).CreateInstance(CacheKey);
            }
            catch { }
            return objType;
        }
		public static IDrive CreateDrive(string interfaceName)
        {
            // For "X" this gives "TimeSystem.DriveClass.X". The name match is case-sensitive, and
            // an unknown type yields null rather than an exception.
            string CacheKey = path + "." + interfaceName;
            return (IDrive)Assembly.Load(path).CreateInstance(CacheKey, false);
        }
    }
}
