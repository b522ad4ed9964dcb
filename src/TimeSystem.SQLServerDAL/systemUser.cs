/*
 * Reads and writes systemUser rows holding username, password and authority. Each statement is
 * built as SQL text and run through SqlServerHelper. All three text fields go through SqlText,
 * which doubles single quotes before they are placed inside quoted literals. GetModel reads the
 * row back by id, and GetList adds caller-supplied condition text. The class keeps no state
 * between calls.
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
	/// 数据访问类:systemUser
	/// </summary>
	public class systemUser:IsystemUser
	{
		public systemUser()
		{}
		#region —— 获取字段id序列最大值 ——
		public int GetMaxId()
		{
			return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "systemUser"); 
		}
		#endregion

		#region —— 验证数据是否存在 ——
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from systemUser");
			// id is an int, so only digits are added to the statement.
			strSql.Append(" where id="+id+" ");
			object obj = TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull result counts as zero. Otherwise the count is parsed from text, and
			// anything non-zero returns true.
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
		#endregion

		#region ==========【添加数据】==========
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TimeSystem.Model.systemUser model)
		{
			// model.id ends up holding the value returned by ExecuteInsert below.
			model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into systemUser(");
			strSql.Append("username,password,authority");
			strSql.Append(")");
			strSql.Append(" values (");
			// SqlText returns null for null input. C# concatenation treats null as empty, so a
			// null username is stored as ''. A name like a'b is stored as 'a''b'.
			strSql.Append("'"+SqlText(model.username)+"',");
			strSql.Append("'"+SqlText(model.password)+"',");
			strSql.Append("'"+SqlText(model.authority)+"'");
			strSql.Append(")");
			model.id = TimeSystem.DBUtility.SqlServerHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		#endregion

		#region ==========【编辑数据】==========
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.systemUser model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update systemUser set ");
			// All three text fields are overwritten using the same quote doubling as Add.
			strSql.Append("username='"+SqlText(model.username)+"',");
			strSql.Append("password='"+SqlText(model.password)+"',");
			strSql.Append("authority='"+SqlText(model.authority)+"'");
			// Only the row with model.id is updated. No row changes if that id is absent.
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
			strSql.Append("delete systemUser ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}
		#endregion

		#region ==========【对象实体】==========
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.systemUser GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from systemUser ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.systemUser model=new TimeSystem.Model.systemUser();
			DataSet ds = TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
			// The id is set first, but with no matching row the method returns null instead of
			// this model.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				// ToString turns a DBNull column into "", so null fields come back as empty
				// strings rather than null.
				model.username=ds.Tables[0].Rows[0]["username"].ToString();
				model.password=ds.Tables[0].Rows[0]["password"].ToString();
				model.authority=ds.Tables[0].Rows[0]["authority"].ToString();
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
			strSql.Append("select * from systemUser ");
			// strWhere goes in raw after "where". Blank text returns every user, and a null
			// strWhere throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
		}
		#endregion

		/// <summary>
		/// 转义字符串中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// Doubles each single quote so text stays inside a SQL literal. For example, "it's"
			// becomes "it''s", and null stays null.
			return value == null ? null : value.Replace("'", "''");
		}

	}
}
