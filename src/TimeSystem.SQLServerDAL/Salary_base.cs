/*
 * Reads and writes the Salary_base table, one row per employee holding fifteen decimal fixProgram
 * amounts plus the operator who last saved it. Every method builds a SQL string and hands it to
 * SqlServerHelper: GetSingle for scalars, ExecuteSql for changes and Query for row sets. Add lets
 * the database assign the id and returns it, and GetModel turns one row back into a
 * TimeSystem.Model.Salary_base. The class holds no fields, so calls are independent of one
 * another.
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
	/// 数据访问类:Salary_base
	/// </summary>
	public class Salary_base:ISalary_base
	{
		public Salary_base()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Returns SqlServerHelper.GetMaxID's result for the id column of Salary_base.
		return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "Salary_base"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Salary_base");
			strSql.Append(" where id="+id+"" );
			object obj = TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// count(1) never exceeds the number of rows with this id; null or DBNull is treated as
			// 0, so any positive count yields true.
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
		public int  Add(TimeSystem.Model.Salary_base model)
		{
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Salary_base(");
			strSql.Append("id,empid,empno,fixProgram1,fixProgram2,fixProgram3,fixProgram4,fixProgram5,fixProgram6,fixProgram7,fixProgram8,fixProgram9,fixProgram10,fixProgram11,fixProgram12,fixProgram13,fixProgram14,fixProgram15,OperatorID,operatorEmpno,operatorName,operatorTime");
			strSql.Append(") output inserted.id");
			strSql.Append(" values (");
			// The id is calculated in the statement itself as max(id)+1 with updlock and holdlock,
			// so two simultaneous inserts do not read the same maximum. For example, existing ids
			// 1 to 4 give 5, and an empty table gives 1.
			strSql.Append("(select coalesce(max(id),0)+1 from Salary_base with (updlock, holdlock)),");
			strSql.Append(""+model.empid+",");
			// String columns go through SqlText, which doubles quotes and turns null into an empty
			// string. Numeric and decimal columns are appended as their ToString text without
			// quotes.
			strSql.Append("'"+SqlText(model.empno)+"',");
			strSql.Append(""+model.fixProgram1+",");
			strSql.Append(""+model.fixProgram2+",");
			strSql.Append(""+model.fixProgram3+",");
			strSql.Append(""+model.fixProgram4+",");
			strSql.Append(""+model.fixProgram5+",");
			strSql.Append(""+model.fixProgram6+",");
			strSql.Append(""+model.fixProgram7+",");
			strSql.Append(""+model.fixProgram8+",");
			strSql.Append(""+model.fixProgram9+",");
			strSql.Append(""+model.fixProgram10+",");
			strSql.Append(""+model.fixProgram11+",");
			strSql.Append(""+model.fixProgram12+",");
			strSql.Append(""+model.fixProgram13+",");
			strSql.Append(""+model.fixProgram14+",");
			strSql.Append(""+model.fixProgram15+",");
			strSql.Append(""+model.OperatorID+",");
			strSql.Append("'"+SqlText(model.operatorEmpno)+"',");
			strSql.Append("'"+SqlText(model.operatorName)+"',");
			// operatorTime is written as the DateTime's ToString text inside quotes, and SQL
			// Server converts that text to its column type.
			strSql.Append("'"+model.operatorTime+"'");
			strSql.Append(")");
			// The single value produced by output inserted.id becomes model.id and the return
			// value. The id from GetMaxId on the first line is not the one stored.
			model.id = Convert.ToInt32(TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString()));

 			return model.id;
        }
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(TimeSystem.Model.Salary_base model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Salary_base set ");
			// All twenty-one data columns are set from the model in one statement, so the caller
			// should pass a fully populated model, for example one from GetModel.
			strSql.Append("empid="+model.empid+",");
			strSql.Append("empno='"+SqlText(model.empno)+"',");
			strSql.Append("fixProgram1="+model.fixProgram1+",");
			strSql.Append("fixProgram2="+model.fixProgram2+",");
			strSql.Append("fixProgram3="+model.fixProgram3+",");
			strSql.Append("fixProgram4="+model.fixProgram4+",");
			strSql.Append("fixProgram5="+model.fixProgram5+",");
			strSql.Append("fixProgram6="+model.fixProgram6+",");
			strSql.Append("fixProgram7="+model.fixProgram7+",");
			strSql.Append("fixProgram8="+model.fixProgram8+",");
			strSql.Append("fixProgram9="+model.fixProgram9+",");
			strSql.Append("fixProgram10="+model.fixProgram10+",");
			strSql.Append("fixProgram11="+model.fixProgram11+",");
			strSql.Append("fixProgram12="+model.fixProgram12+",");
			strSql.Append("fixProgram13="+model.fixProgram13+",");
			strSql.Append("fixProgram14="+model.fixProgram14+",");
			strSql.Append("fixProgram15="+model.fixProgram15+",");
			strSql.Append("OperatorID="+model.OperatorID+",");
			strSql.Append("operatorEmpno='"+SqlText(model.operatorEmpno)+"',");
			strSql.Append("operatorName='"+SqlText(model.operatorName)+"',");
			// Like Add, operatorTime is sent as quoted text rather than as a parameter.
			strSql.Append("operatorTime='"+model.operatorTime+"'");
			strSql.Append(" where id="+model.id+" ");
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Salary_base ");
			// Removes at most the one row with this id; a missing id simply affects no rows.
			strSql.Append(" where id="+id+"" );
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.Salary_base GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Salary_base ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.Salary_base model=new TimeSystem.Model.Salary_base();
			DataSet ds=TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
			// The returned model carries the requested id. When the query finds nothing, null is
			// returned instead.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString yields an empty string, so NULL numeric columns are skipped and
				// keep the model's initial value.
				if(ds.Tables[0].Rows[0]["empid"].ToString()!="")
				{
					model.empid=int.Parse(ds.Tables[0].Rows[0]["empid"].ToString());
				}
				model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
				if(ds.Tables[0].Rows[0]["fixProgram1"].ToString()!="")
				{
					// Decimal columns round-trip through text: the cell's ToString result is
					// parsed back with decimal.Parse.
					model.fixProgram1=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram2"].ToString()!="")
				{
					model.fixProgram2=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram3"].ToString()!="")
				{
					model.fixProgram3=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram3"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram4"].ToString()!="")
				{
					model.fixProgram4=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram4"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram5"].ToString()!="")
				{
					model.fixProgram5=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram5"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram6"].ToString()!="")
				{
					model.fixProgram6=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram6"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram7"].ToString()!="")
				{
					model.fixProgram7=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram7"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram8"].ToString()!="")
				{
					model.fixProgram8=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram8"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram9"].ToString()!="")
				{
					model.fixProgram9=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram9"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram10"].ToString()!="")
				{
					model.fixProgram10=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram10"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram11"].ToString()!="")
				{
					model.fixProgram11=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram11"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram12"].ToString()!="")
				{
					model.fixProgram12=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram12"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram13"].ToString()!="")
				{
					model.fixProgram13=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram13"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram14"].ToString()!="")
				{
					model.fixProgram14=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram14"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixProgram15"].ToString()!="")
				{
					model.fixProgram15=decimal.Parse(ds.Tables[0].Rows[0]["fixProgram15"].ToString());
				}
				if(ds.Tables[0].Rows[0]["OperatorID"].ToString()!="")
				{
					model.OperatorID=int.Parse(ds.Tables[0].Rows[0]["OperatorID"].ToString());
				}
				model.operatorEmpno=ds.Tables[0].Rows[0]["operatorEmpno"].ToString();
				model.operatorName=ds.Tables[0].Rows[0]["operatorName"].ToString();
				if(ds.Tables[0].Rows[0]["operatorTime"].ToString()!="")
				{
					// operatorTime is likewise rebuilt by DateTime.Parse from the cell's text; a
					// NULL leaves the model's default.
					model.operatorTime=DateTime.Parse(ds.Tables[0].Rows[0]["operatorTime"].ToString());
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
			strSql.Append(" FROM Salary_base ");
			// A blank strWhere lists every row. Otherwise it is placed after where unchanged, and
			// the result is always sorted by id ascending.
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
			// Escapes one string for use between single quotes: each ' becomes '', and null
			// becomes an empty string.
			return value==null ? "" : value.Replace("'", "''");
		}
	}
}
