/*
 * Creates each data-access object behind a TimeSystem.IDAL interface by reflection, from the
 * assembly named by the static field path, and returns it typed as that interface. Each factory
 * builds a full type name as path plus a dot plus a fixed class name. The assembly name therefore
 * doubles as the namespace prefix of every implementation class. Some factories call Assembly.Load
 * and CreateInstance directly, and others go through CreateObject, which wraps load and
 * construction failures in one exception naming the type and assembly. Every call constructs a new
 * instance, and path is read at call time, so assigning it redirects all later calls.
 */
using System.Reflection;
namespace TimeSystem.DALFactory
{
	/// <summary>
	/// Abstract Factory pattern to create the DAL implementation
	/// </summary>
	public sealed class DataAccess
	{
		/// <summary>
		/// Create a class instance defined by customer.
		/// </summary>
		/// <param name="path">notice:NameSpace.ClassName</param>
		/// <param name="CacheKey">Entity Cache Key</param>
		public static object CreateObject(string path, string CacheKey)
		{
			// Stays null if CreateInstance finds no type with that name.
			object objType=null;
			// The try covers both the assembly load and the construction. A missing assembly is
			// wrapped here just like an exception thrown by the target class's constructor.
			try
			{
				// Assembly.Load takes an assembly name, not a file path. CreateInstance then looks
				// up the full type name passed in CacheKey and calls its public parameterless
				// constructor, so an implementation class without one fails here.
				objType=Assembly.Load(path).CreateInstance(CacheKey);
			}
			catch (System.Exception ex)
			{
				// A failure to load the assembly or construct the type reaches the caller with its cause.
				throw new System.Exception(CacheKey + " can not be created from " + path + ".", ex);
			}
			// The caller receives null rather than an exception when the assembly loads but has no
			// type of that name.
			return objType;
		}
		#region 抽象类工程
		/// <summary>
		/// Create the implemented DAL object by reflection
		/// </summary>
		public static TimeSystem.IDAL.Iatt_month Createatt_month()   
        {   
            // With the default path this yields "TimeSystem.SQLServerDAL.att_month", a type looked
            // up inside the assembly of the same name.
            string ClassNamespace=path+".att_month";   
            // The direct form lets load and construction exceptions reach the caller unwrapped,
            // without the type and assembly names that CreateObject adds.
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            // A null from CreateInstance casts to null without error, so an unknown class name
            // returns null. A found class that does not implement Iatt_month throws
            // InvalidCastException here.
            return (TimeSystem.IDAL.Iatt_month)objType;          
        }

		public static TimeSystem.IDAL.Iatt_day Createatt_day()   
        {   
            // Same pattern as att_month, with only the class suffix and target interface changed.
            string ClassNamespace=path+".att_day";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Iatt_day)objType;          
        }
		
		public static TimeSystem.IDAL.Iatt_day_temp Createatt_day_temp()   
        {   
            string ClassNamespace=path+".att_day_temp";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Iatt_day_temp)objType;          
        }
		public static TimeSystem.IDAL.Iatt_schedule Createatt_schedule()   
        {   
            string ClassNamespace=path+".att_schedule";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Iatt_schedule)objType;          
        }
		
		public static TimeSystem.IDAL.Iatt_yearSchedule Createatt_yearSchedule()   
        {   
            string ClassNamespace=path+".att_yearSchedule";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Iatt_yearSchedule)objType;          
        }

		public static TimeSystem.IDAL.Iempschedule Createempschedule()   
        {   
            // The suffix must match the implementation class name exactly, since CreateInstance is
            // called without its ignore-case option.
            string ClassNamespace=path+".empschedule";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Iempschedule)objType;          
        }

		
		public static TimeSystem.IDAL.Iatt_overtime Createatt_overtime()   
        {   
            string ClassNamespace=path+".att_overtime";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Iatt_overtime)objType;          
        }
				public static TimeSystem.IDAL.Iatt_leavetotal Createatt_leavetotal()   
        {   
            string ClassNamespace=path+".att_leavetotal";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Iatt_leavetotal)objType;          
        }
		public static TimeSystem.IDAL.Ihum_department Createhum_department()   
        {   
            string ClassNamespace=path+".hum_department";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Ihum_department)objType;          
        }

			
		public static TimeSystem.IDAL.Its_device Createts_device()   
        {   
            string ClassNamespace=path+".ts_device";   
			// Goes through CreateObject, so a load or construction failure is raised with its cause.
			object objType=CreateObject(path,ClassNamespace);
            // If CreateObject returns null because the type is absent, this cast also passes null
            // through to the caller.
            return (TimeSystem.IDAL.Its_device)objType;          
        }
		public static TimeSystem.IDAL.ISLog CreateSLog()   
        {   
            string ClassNamespace=path+".SLog";   
			object objType=CreateObject(path,ClassNamespace);
            return (TimeSystem.IDAL.ISLog)objType;          
        }
		
		public static TimeSystem.IDAL.IGLogData CreateGLogData()   
        {   
            string ClassNamespace=path+".GLogData";   
			object objType=CreateObject(path,ClassNamespace);
            return (TimeSystem.IDAL.IGLogData)objType;          
        }

		public static TimeSystem.IDAL.Ihum_Enroll Createhum_Enroll()   
        {   
            string ClassNamespace=path+".hum_Enroll";   
			object objType=CreateObject(path,ClassNamespace);
            return (TimeSystem.IDAL.Ihum_Enroll)objType;          
        }
		
		
		public static TimeSystem.IDAL.Iatt_holidaySet Createatt_holidaySet()   
        {   
            string ClassNamespace=path+".att_holidaySet";   
			object objType=CreateObject(path,ClassNamespace);
            return (TimeSystem.IDAL.Iatt_holidaySet)objType;          
        }

		public static TimeSystem.IDAL.Iatt_leaveType Createatt_leaveType()   
        {   
            string ClassNamespace=path+".att_leaveType";   
			object objType=CreateObject(path,ClassNamespace);
            return (TimeSystem.IDAL.Iatt_leaveType)objType;          
        }

		public static TimeSystem.IDAL.Iatt_overTimeType Createatt_overTimeType()   
        {   
            string ClassNamespace=path+".att_overTimeType";   
			object objType=CreateObject(path,ClassNamespace);
            return (TimeSystem.IDAL.Iatt_overTimeType)objType;          
        }
		public static TimeSystem.IDAL.Iatt_overTimeTotal Createatt_overTimeTotal()   
        {   
            string ClassNamespace=path+".att_overTimeTotal";   
            // This factory uses the direct form, unlike its CreateObject neighbours, so a missing
            // assembly surfaces as the raw load exception.
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Iatt_overTimeTotal)objType;          
        }
		
		public static TimeSystem.IDAL.Iatt_scheduleClass Createatt_scheduleClass()   
        {   
            string ClassNamespace=path+".att_scheduleClass";   
			object objType=CreateObject(path,ClassNamespace);
            return (TimeSystem.IDAL.Iatt_scheduleClass)objType;          
        }
		public static TimeSystem.IDAL.Iatt_period Createatt_period()   
        {   
            string ClassNamespace=path+".att_period";   
			object objType=CreateObject(path,ClassNamespace);
            return (TimeSystem.IDAL.Iatt_period)objType;          
        }
		public static TimeSystem.IDAL.Idoor_key Createdoor_key()   
        {   
            string ClassNamespace=path+".door_key";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Idoor_key)objType;          
        }
		public static TimeSystem.IDAL.Ihum_employee Createhum_employee()   
        {   
            string ClassNamespace=path+".hum_employee";   
           	// A load or construction failure is raised with its cause.
           	object objType=CreateObject(path,ClassNamespace);
            // Callers should check for null, because an absent hum_employee class still returns
            // null instead of throwing.
            return (TimeSystem.IDAL.Ihum_employee)objType;          
        }

		public static TimeSystem.IDAL.IGroup_Emp CreateGroup_Emp()   
        {   
            string ClassNamespace=path+".Group_Emp";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.IGroup_Emp)objType;          
        }
		public static TimeSystem.IDAL.Idoor_group Createdoor_group()   
        {   
            string ClassNamespace=path+".door_group";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Idoor_group)objType;          
        }
		
		public static TimeSystem.IDAL.Iatt_flex Createatt_flex()   
        {   
            string ClassNamespace=path+".att_flex";   
            object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
            return (TimeSystem.IDAL.Iatt_flex)objType;          
        }
		
		public static TimeSystem.IDAL.Iatt_leave Createatt_leave()
		{
			// The same construction as the other factories: className becomes
			// "TimeSystem.SQLServerDAL.att_leave" under the default path.
			string className = path + ".att_leave";
			object objType = CreateObject(path,className);
			return (TimeSystem.IDAL.Iatt_leave)objType;
		}

        /// <summary>
        /// 工资基数
        /// </summary>
		public static TimeSystem.IDAL.ISalary_base CreateSalary_base()
		{
			// The Salary factories all use the direct form. With the default path this resolves to
			// "TimeSystem.SQLServerDAL.Salary_base".
			string className = path + ".Salary_base";
			object objType = Assembly.Load(path).CreateInstance(className);
            return (TimeSystem.IDAL.ISalary_base)objType;
		}
        /// <summary>
        /// 月工资
        /// </summary>

		public static TimeSystem.IDAL.ISalary_month CreateSalary_month()
		{
			string className = path + ".Salary_month";
			object objType = Assembly.Load(path).CreateInstance(className);
			return (TimeSystem.IDAL.ISalary_month)objType;
		}
        /// <summary>
        /// <para>Salary_TaxSet——工资税种表名称</para>
        /// </summary>

		public static TimeSystem.IDAL.ISalary_TaxSet CreateSalary_TaxSet()
		{
			// The type name is case-sensitive, so the implementation class must be named
			// Salary_TaxSet exactly.
			string className = path + ".Salary_TaxSet";
			object objType = Assembly.Load(path).CreateInstance(className);
			return (TimeSystem.IDAL.ISalary_TaxSet)objType;
		}

		public static TimeSystem.IDAL.ISalary_UnFixed CreateSalary_UnFixed()
		{
			string className = path + ".Salary_UnFixed";
			object objType = Assembly.Load(path).CreateInstance(className);
			return (TimeSystem.IDAL.ISalary_UnFixed)objType;
		}
		public static TimeSystem.IDAL.IsystemUser CreatesystemUser()
		{
			string className = path + ".systemUser";
			object objType = Assembly.Load(path).CreateInstance(className);
			return (TimeSystem.IDAL.IsystemUser)objType;
		}
		public static TimeSystem.IDAL.ISalary_Type CreateSalary_Type()
		{
			string className = path + ".Salary_Type";
			object objType = Assembly.Load(path).CreateInstance(className);
			return (TimeSystem.IDAL.ISalary_Type)objType;
		}


		public static TimeSystem.IDAL.ISalary_formula CreateSalary_formula()
		{
			string className = path + ".Salary_formula";
			object objType = Assembly.Load(path).CreateInstance(className);
			return (TimeSystem.IDAL.ISalary_formula)objType;
		}
		public static TimeSystem.IDAL.Isalary Createsalary()
		{
			// The lower-case "salary" is a distinct type name from the "Salary_" prefixed classes
			// above, and the lookup will not match a class named Salary.
			string className = path + ".salary";
			object objType = Assembly.Load(path).CreateInstance(className);
			return (TimeSystem.IDAL.Isalary)objType;
		}

		public static TimeSystem.IDAL.Idoor_period Createdoor_period()   
		{   
			string ClassNamespace=path+".door_period";   
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
			return (TimeSystem.IDAL.Idoor_period)objType;          
		}
		public static TimeSystem.IDAL.Igroup_period Creategroup_period()
		{
			string ClassNamespace=path+".group_period";   
			// A load or construction failure is raised with its cause, as door_period's factory does.
			object objType=CreateObject(path,ClassNamespace);
			// An absent group_period type yields null here, not an exception.
			return (TimeSystem.IDAL.Igroup_period)objType; 
		}
		public static TimeSystem.IDAL.Ir_device Creater_device()   
		{   
			string ClassNamespace=path+".r_device";   
			// This factory uses the direct form, so any exception from loading or constructing
			// reaches the caller unwrapped.
			object objType=Assembly.Load(path).CreateInstance(ClassNamespace);   
			return (TimeSystem.IDAL.Ir_device)objType;          
		}
		#endregion

		/// <summary>
		/// The static initializer runs before any factory in this class, so every factory reads
		/// this value by default. The field is public and writable, and each call reads it afresh,
		/// so an assignment changes both the assembly loaded and the namespace prefix for every
		/// later factory call. It must name an assembly whose classes sit under a namespace of the
		/// same name.
		/// </summary>
		public static string path= "TimeSystem.SQLServerDAL";
	}
}
