/*
 * Stores and loads Salary_formula rows, each linking a salaryID to a formula held as text. Add
 * inserts with an id computed by the database and returns it, while Update, Delete and GetModel
 * address one row by id. All SQL runs through SqlServerHelper, and the class keeps no state
 * between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;
namespace TimeSystem.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Salary_formula
	/// </summary>
	public class Salary_formula:ISalary_formula
	{
		public Salary_formula()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "Salary_formula"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Salary_formula");
			strSql.Append(" where id="+id+"" );
			object obj = TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A missing or DBNull scalar is read as 0; Exists returns true for any count other
			// than zero.
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			if (cmdresult == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(TimeSystem.Model.Salary_formula model)
		{
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Salary_formula(");
			strSql.Append("id,salaryID,formulaStr");
			strSql.Append(") output inserted.id");
			strSql.Append(" values (");
			// With updlock and holdlock, the max(id)+1 read blocks a concurrent insert until this
			// statement's transaction ends. Ids 3 and 9 existing give 10.
			strSql.Append("(select coalesce(max(id),0)+1 from Salary_formula with (updlock, holdlock)),");
			strSql.Append(""+model.salaryID+",");
			// The formula is stored as a quoted literal after SqlText doubles its quotes, so a
			// formula containing ' is kept intact. A null formula is saved as an empty string.
			strSql.Append("'"+SqlText(model.formulaStr)+"'");
			strSql.Append(")");
			model.id = Convert.ToInt32(TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString()));

 			return model.id;
        }
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(TimeSystem.Model.Salary_formula model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Salary_formula set ");
			strSql.Append("salaryID="+model.salaryID+",");
			strSql.Append("formulaStr='"+SqlText(model.formulaStr)+"'");
			// Only salaryID and formulaStr change, for the row whose id matches model.id.
			strSql.Append(" where id="+model.id+" ");
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Salary_formula ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.Salary_formula GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Salary_formula ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.Salary_formula model=new TimeSystem.Model.Salary_formula();
			DataSet ds=TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["salaryID"].ToString()!="")
				{
					model.salaryID=int.Parse(ds.Tables[0].Rows[0]["salaryID"].ToString());
				}
				// formulaStr is copied as text; a NULL column becomes an empty string, not null.
				model.formulaStr=ds.Tables[0].Rows[0]["formulaStr"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM Salary_formula ");
			// strWhere must be a valid SQL condition and must not be null; whitespace alone gives
			// the full table ordered by id.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod

		private static string SqlText(string value)
		{
			return value==null ? "" : value.Replace("'", "''");
		}
	}
}
