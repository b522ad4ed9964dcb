/*
 * Reads and writes rows of the Salary_TaxSet table by building SQL text and passing it to
 * SqlServerHelper, which runs it and returns a scalar, a DataSet or nothing. Add has SQL Server
 * compute the next id inside the insert and reads it back. Update, Delete, Exists and GetModel
 * each address a single row by id, and GetList returns every row matching a caller-written filter.
 * The methods keep no state between calls.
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
	/// 数据访问类:Salary_TaxSet
	/// </summary>
	public class Salary_TaxSet:ISalary_TaxSet
	{
		public Salary_TaxSet()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "Salary_TaxSet"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Salary_TaxSet");
			strSql.Append(" where id="+id+"" );
			object obj = TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero. Any nonzero count returns true, including 2
			// if the id is duplicated.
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
		public int  Add(TimeSystem.Model.Salary_TaxSet model)
		{
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Salary_TaxSet(");
			strSql.Append("id,colCumnName,startPrice,taxBegin,taxEnd,cess,deductmoney");
			// OUTPUT inserted.id makes the insert return the new id as a one-row result, which
			// GetSingle reads below.
			strSql.Append(") output inserted.id");
			strSql.Append(" values (");
			// The new id is the largest existing id plus one: ids 1, 2 and 5 give 6, and an empty
			// table gives coalesce(null,0)+1 = 1. The updlock and holdlock hints keep the rows
			// read for max(id) locked until the statement's transaction ends.
			strSql.Append("(select coalesce(max(id),0)+1 from Salary_TaxSet with (updlock, holdlock)),");
			strSql.Append("'"+SqlText(model.colCumnName)+"',");
			// Decimals are written as their current-culture ToString text, so the SQL depends on a
			// culture that uses a period as the decimal separator.
			strSql.Append(""+model.startPrice+",");
			strSql.Append(""+model.taxBegin+",");
			strSql.Append(""+model.taxEnd+",");
			strSql.Append(""+model.cess+",");
			strSql.Append(""+model.deductmoney+"");
			strSql.Append(")");
			// The id returned by the insert is stored on the model and returned to the caller.
			model.id = Convert.ToInt32(TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString()));

 			return model.id;
        }
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(TimeSystem.Model.Salary_TaxSet model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Salary_TaxSet set ");
			strSql.Append("colCumnName='"+SqlText(model.colCumnName)+"',");
			strSql.Append("startPrice="+model.startPrice+",");
			strSql.Append("taxBegin="+model.taxBegin+",");
			strSql.Append("taxEnd="+model.taxEnd+",");
			strSql.Append("cess="+model.cess+",");
			strSql.Append("deductmoney="+model.deductmoney+"");
			strSql.Append(" where id="+model.id+" ");
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Salary_TaxSet ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.Salary_TaxSet GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Salary_TaxSet ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.Salary_TaxSet model=new TimeSystem.Model.Salary_TaxSet();
			DataSet ds=TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.colCumnName=ds.Tables[0].Rows[0]["colCumnName"].ToString();
				// DBNull converts to an empty string, so a NULL column keeps the model's default
				// value instead of reaching decimal.Parse.
				if(ds.Tables[0].Rows[0]["startPrice"].ToString()!="")
				{
					model.startPrice=decimal.Parse(ds.Tables[0].Rows[0]["startPrice"].ToString());
				}
				if(ds.Tables[0].Rows[0]["taxBegin"].ToString()!="")
				{
					model.taxBegin=decimal.Parse(ds.Tables[0].Rows[0]["taxBegin"].ToString());
				}
				if(ds.Tables[0].Rows[0]["taxEnd"].ToString()!="")
				{
					model.taxEnd=decimal.Parse(ds.Tables[0].Rows[0]["taxEnd"].ToString());
				}
				if(ds.Tables[0].Rows[0]["cess"].ToString()!="")
				{
					model.cess=decimal.Parse(ds.Tables[0].Rows[0]["cess"].ToString());
				}
				if(ds.Tables[0].Rows[0]["deductmoney"].ToString()!="")
				{
					model.deductmoney=decimal.Parse(ds.Tables[0].Rows[0]["deductmoney"].ToString());
				}
				return model;
			}
			else
			{
				// No matching row gives null rather than the partly filled model, so callers must
				// check for null.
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
			strSql.Append(" FROM Salary_TaxSet ");
			// strWhere is appended unchanged after where. Blank text returns all rows, and a null
			// argument throws at Trim.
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
			// Doubling each quote keeps the text inside its SQL literal, so a'b is written as
			// a''b. Null is written as an empty literal.
			return value==null ? "" : value.Replace("'", "''");
		}
	}
}
