/*
 * Reads and writes rows of the Salary_UnFixed table: empid, empno, YearMonth, fifteen UnfixProgram
 * values and four operator columns. Each method builds one SQL statement as text and hands it to
 * SqlServerHelper, and no state is kept between calls. Text columns go through SqlText before they
 * are placed inside quotes. Numbers and times are written as their default text. Add returns the
 * id the server assigned, and GetModel turns a fetched row back into a model, or null when no row
 * matches.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;
using TimeSystem.Model;
namespace TimeSystem.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Salary_UnFixed
	/// </summary>
	public class Salary_UnFixed:ISalary_UnFixed
	{
		public Salary_UnFixed()
		{}
		#region —— 获取字段id序列最大值 ——
		public int GetMaxId()
		{
			return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "Salary_UnFixed"); 
		}
		#endregion

		#region —— 验证数据是否存在 ——
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Salary_UnFixed");
			// count(1) returns the number of rows holding this id as a single scalar.
			strSql.Append(" where id="+id+" ");
			object obj = TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A missing or DBNull scalar counts as 0, so an absent row gives false without an
			// exception.
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			// Any count of 1 or more returns true.
			if (cmdresult == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		#endregion

		#region ==========【添加数据】==========
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TimeSystem.Model.Salary_UnFixed model)
		{
			model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Salary_UnFixed(");
			strSql.Append("id,empid,empno,YearMonth,UnfixProgram1,UnfixProgram2,UnfixProgram3,UnfixProgram4,UnfixProgram5,UnfixProgram6,UnfixProgram7,UnfixProgram8,UnfixProgram9,UnfixProgram10,UnfixProgram11,UnfixProgram12,UnfixProgram13,UnfixProgram14,UnfixProgram15,OperatorID,operatorEmpno,operatorName,operatorTime");
			strSql.Append(") output inserted.id");
			strSql.Append(" values (");
			// The server assigns the id as max(id)+1 while holding an update range lock for the
			// statement. On an empty table, coalesce makes this 0+1 = 1, and with a top id of 7
			// the new row gets 8.
			strSql.Append("(select coalesce(max(id),0)+1 from Salary_UnFixed with (updlock, holdlock)),");
			strSql.Append(""+model.empid+",");
			// With SqlText, an empno of A'B is written as 'A''B' and stored as A'B. A null empno
			// concatenates to '', so an empty string is stored rather than NULL.
			strSql.Append("'"+SqlText(model.empno)+"',");
			strSql.Append("'"+SqlText(model.YearMonth)+"',");
			// The fifteen UnfixProgram values go in unquoted, in the same order as the column list
			// above, so a column added or removed must change both lists together.
			strSql.Append(""+model.UnfixProgram1+",");
			strSql.Append(""+model.UnfixProgram2+",");
			strSql.Append(""+model.UnfixProgram3+",");
			strSql.Append(""+model.UnfixProgram4+",");
			strSql.Append(""+model.UnfixProgram5+",");
			strSql.Append(""+model.UnfixProgram6+",");
			strSql.Append(""+model.UnfixProgram7+",");
			strSql.Append(""+model.UnfixProgram8+",");
			strSql.Append(""+model.UnfixProgram9+",");
			strSql.Append(""+model.UnfixProgram10+",");
			strSql.Append(""+model.UnfixProgram11+",");
			strSql.Append(""+model.UnfixProgram12+",");
			strSql.Append(""+model.UnfixProgram13+",");
			strSql.Append(""+model.UnfixProgram14+",");
			strSql.Append(""+model.UnfixProgram15+",");
			strSql.Append(""+model.OperatorID+",");
			strSql.Append("'"+SqlText(model.operatorEmpno)+"',");
			strSql.Append("'"+SqlText(model.operatorName)+"',");
			// operatorTime is quoted as DateTime's default text, which SQL Server must be able to
			// parse as a date.
			strSql.Append("'" + model.operatorTime + "'");
			strSql.Append(")");
			// output inserted.id returns the stored id as the single scalar, and it replaces
			// whatever model.id held before.
			model.id = Convert.ToInt32(TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString()));
			return model.id;
		}
		#endregion

		#region ==========【编辑数据】==========
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.Salary_UnFixed model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Salary_UnFixed set ");
			// Every column except id is overwritten from the model. Fields the caller did not set
			// are written as their defaults.
			strSql.Append("empid="+model.empid+",");
			// Text columns get the same SqlText quoting as in Add, so a null becomes an empty
			// string here too.
			strSql.Append("empno='"+SqlText(model.empno)+"',");
			strSql.Append("YearMonth='"+SqlText(model.YearMonth)+"',");
			strSql.Append("UnfixProgram1="+model.UnfixProgram1+",");
			strSql.Append("UnfixProgram2="+model.UnfixProgram2+",");
			strSql.Append("UnfixProgram3="+model.UnfixProgram3+",");
			strSql.Append("UnfixProgram4="+model.UnfixProgram4+",");
			strSql.Append("UnfixProgram5="+model.UnfixProgram5+",");
			strSql.Append("UnfixProgram6="+model.UnfixProgram6+",");
			strSql.Append("UnfixProgram7="+model.UnfixProgram7+",");
			strSql.Append("UnfixProgram8="+model.UnfixProgram8+",");
			strSql.Append("UnfixProgram9="+model.UnfixProgram9+",");
			strSql.Append("UnfixProgram10="+model.UnfixProgram10+",");
			strSql.Append("UnfixProgram11="+model.UnfixProgram11+",");
			strSql.Append("UnfixProgram12="+model.UnfixProgram12+",");
			strSql.Append("UnfixProgram13="+model.UnfixProgram13+",");
			strSql.Append("UnfixProgram14="+model.UnfixProgram14+",");
			strSql.Append("UnfixProgram15="+model.UnfixProgram15+",");
			strSql.Append("OperatorID="+model.OperatorID+",");
			strSql.Append("operatorEmpno='"+SqlText(model.operatorEmpno)+"',");
			strSql.Append("operatorName='"+SqlText(model.operatorName)+"',");
			strSql.Append("operatorTime='"+model.operatorTime+"'");
			// Only the id selects the row, and an id that matches nothing leaves the table
			// unchanged without an error being raised in this method.
			strSql.Append(" where id="+model.id+"");
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}
		#endregion

		#region ==========【删除数据】==========
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// Removes the row with this id, and an id that matches nothing deletes nothing.
			strSql.Append("delete Salary_UnFixed ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}
		#endregion

		#region ==========【对象实体】==========
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.Salary_UnFixed GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Salary_UnFixed ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.Salary_UnFixed model=new TimeSystem.Model.Salary_UnFixed();
			DataSet ds = TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
			// id is copied from the argument rather than the row, since the query matched on it.
			model.id=id;
			// Only the first row is read, and with no match the method returns null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull cell turns into "" through ToString, so NULL columns are skipped and
				// keep the model's default value.
				if(ds.Tables[0].Rows[0]["empid"].ToString()!="")
				{
					model.empid=int.Parse(ds.Tables[0].Rows[0]["empid"].ToString());
				}
				// String columns are taken as-is, so a NULL comes back as an empty string, the
				// same value Add stores for a null string.
				model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
				model.YearMonth=ds.Tables[0].Rows[0]["YearMonth"].ToString();
				// The cell is read back through its text form, and decimal.Parse reads that text
				// in the current culture, the same culture ToString used to write it.
				if(ds.Tables[0].Rows[0]["UnfixProgram1"].ToString()!="")
				{
					model.UnfixProgram1=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram2"].ToString()!="")
				{
					model.UnfixProgram2=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram3"].ToString()!="")
				{
					model.UnfixProgram3=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram3"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram4"].ToString()!="")
				{
					model.UnfixProgram4=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram4"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram5"].ToString()!="")
				{
					model.UnfixProgram5=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram5"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram6"].ToString()!="")
				{
					model.UnfixProgram6=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram6"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram7"].ToString()!="")
				{
					model.UnfixProgram7=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram7"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram8"].ToString()!="")
				{
					model.UnfixProgram8=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram8"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram9"].ToString()!="")
				{
					model.UnfixProgram9=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram9"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram10"].ToString()!="")
				{
					model.UnfixProgram10=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram10"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram11"].ToString()!="")
				{
					model.UnfixProgram11=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram11"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram12"].ToString()!="")
				{
					model.UnfixProgram12=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram12"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram13"].ToString()!="")
				{
					model.UnfixProgram13=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram13"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram14"].ToString()!="")
				{
					model.UnfixProgram14=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram14"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UnfixProgram15"].ToString()!="")
				{
					model.UnfixProgram15=decimal.Parse(ds.Tables[0].Rows[0]["UnfixProgram15"].ToString());
				}
				if(ds.Tables[0].Rows[0]["OperatorID"].ToString()!="")
				{
					model.OperatorID=int.Parse(ds.Tables[0].Rows[0]["OperatorID"].ToString());
				}
				// operatorEmpno and operatorName follow the same rule: a NULL becomes an empty
				// string.
				model.operatorEmpno=ds.Tables[0].Rows[0]["operatorEmpno"].ToString();
				model.operatorName=ds.Tables[0].Rows[0]["operatorName"].ToString();
				// A NULL operatorTime leaves the model's default DateTime in place.
				if(ds.Tables[0].Rows[0]["operatorTime"].ToString()!="")
				{
					model.operatorTime=DateTime.Parse(ds.Tables[0].Rows[0]["operatorTime"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}

		#endregion

		#region ==========【数据检索 - 综合查询】==========
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Salary_UnFixed ");
			// strWhere must not be null because Trim is called on it. A blank string returns the
			// whole table, and any other text is appended after where unchanged.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Rows always come back sorted by id in ascending order.
			strSql.Append(" order by id ");
			return TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
		}
		#endregion

		/// <summary>
		/// 转义字符串中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// Doubling each single quote keeps it inside the SQL literal instead of closing it, so
			// it's becomes it''s. A null value stays null, and concatenating it into quotes then
			// yields an empty literal.
			return value == null ? null : value.Replace("'", "''");
		}

	}
}
