/*
 * Maps rows of the Salary_Type table to and from TimeSystem.Model.Salary_Type by building SQL text
 * and running it through SqlServerHelper. Add computes the new id inside its insert and reads it
 * back with output. Update, Delete and GetModel each work on one row chosen by id, and GetList
 * returns the filtered table. The class has no fields, so its calls share no state and need no set
 * order.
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
	/// 数据访问类:Salary_Type
	/// </summary>
	public class Salary_Type:ISalary_Type
	{
		public Salary_Type()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "Salary_Type"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Salary_Type");
			strSql.Append(" where id="+id+"" );
			object obj = TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero, so Exists is true only when at least one row
			// has this id.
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
		public int  Add(TimeSystem.Model.Salary_Type model)
		{
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Salary_Type(");
			strSql.Append("id,proID,proName,isShow,proType,colType,tableType,isSave");
			strSql.Append(") output inserted.id");
			strSql.Append(" values (");
			// The id is max(id)+1, read under updlock and holdlock so that a concurrent Add waits
			// rather than taking the same number. An empty table gives coalesce(null,0)+1 = 1, and
			// a highest id of 7 gives 8.
			strSql.Append("(select coalesce(max(id),0)+1 from Salary_Type with (updlock, holdlock)),");
			strSql.Append(""+model.proID+",");
			// SqlText doubles single quotes, so O'Neil is sent as 'O''Neil'. A null string is
			// stored as an empty string, not NULL.
			strSql.Append("'"+SqlText(model.proName)+"',");
			strSql.Append(""+model.isShow+",");
			strSql.Append("'"+SqlText(model.proType)+"',");
			strSql.Append("'"+SqlText(model.colType)+"',");
			strSql.Append(""+model.tableType+",");
			strSql.Append(""+model.isSave+"");
			strSql.Append(")");
			// The output inserted.id scalar is the id actually written; it replaces the earlier
			// GetMaxId value and is returned.
			model.id = Convert.ToInt32(TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString()));

 			return model.id;
        }
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(TimeSystem.Model.Salary_Type model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Salary_Type set ");
			strSql.Append("proID="+model.proID+",");
			strSql.Append("proName='"+SqlText(model.proName)+"',");
			strSql.Append("isShow="+model.isShow+",");
			strSql.Append("proType='"+SqlText(model.proType)+"',");
			strSql.Append("colType='"+SqlText(model.colType)+"',");
			strSql.Append("tableType="+model.tableType+",");
			strSql.Append("isSave="+model.isSave+"");
			// Every column except id is overwritten from the model, and only the row whose id
			// equals model.id changes.
			strSql.Append(" where id="+model.id+" ");
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Salary_Type ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.Salary_Type GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Salary_Type ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.Salary_Type model=new TimeSystem.Model.Salary_Type();
			DataSet ds=TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
			// id comes from the argument; if no row matches, this model is discarded and null is
			// returned.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column reads back as DBNull, whose ToString is empty, so the property
				// keeps the model's default instead of reaching int.Parse.
				if(ds.Tables[0].Rows[0]["proID"].ToString()!="")
				{
					model.proID=int.Parse(ds.Tables[0].Rows[0]["proID"].ToString());
				}
				model.proName=ds.Tables[0].Rows[0]["proName"].ToString();
				if(ds.Tables[0].Rows[0]["isShow"].ToString()!="")
				{
					model.isShow=int.Parse(ds.Tables[0].Rows[0]["isShow"].ToString());
				}
				model.proType=ds.Tables[0].Rows[0]["proType"].ToString();
				model.colType=ds.Tables[0].Rows[0]["colType"].ToString();
				if(ds.Tables[0].Rows[0]["tableType"].ToString()!="")
				{
					model.tableType=int.Parse(ds.Tables[0].Rows[0]["tableType"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isSave"].ToString()!="")
				{
					model.isSave=int.Parse(ds.Tables[0].Rows[0]["isSave"].ToString());
				}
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
			strSql.Append(" FROM Salary_Type ");
			// strWhere is appended verbatim and must be a complete SQL condition. Blank or
			// whitespace means no filter, and null throws on Trim.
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
