/*
 * Stores door groups in the door_group table through SqlServerHelper, turning each
 * TimeSystem.Model.door_group into a SQL statement built as text and turning rows back into
 * models. The id column is left out of the insert, so the database assigns it, and Add writes the
 * value it gets back onto the model. Update, Delete, GetModel and Exists then address rows by that
 * id.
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
	/// 数据访问类:door_group
	/// </summary>
	public class door_group:Idoor_group
	{
        public door_group()
		{}

		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return SqlServerHelper.GetMaxID("id", "door_group"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from door_group");
			strSql.Append(" where id="+id+"");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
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
		public int Add(TimeSystem.Model.door_group model)
		{
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into door_group(");
			strSql.Append(" groupSerial,deviceID,GroupName,GroupDes");
			strSql.Append(")");
			strSql.Append(" values (");
            // groupSerial and deviceID are numeric and written unquoted. The two text fields have
            // their quotes doubled, and null is written as empty text.
            strSql.Append("" + model.groupSerial + ",");
            strSql.Append("" + model.deviceID + ",");
            strSql.Append("'" + (model.GroupName ?? "").Replace("'", "''") + "',");
            strSql.Append("'" + (model.GroupDes ?? "").Replace("'", "''") + "'");
			strSql.Append(")");
			// The value ExecuteInsert returns replaces the one set from GetMaxId above, so callers
			// should read model.id or the return value after Add.
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.door_group model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update door_group set ");
            strSql.Append("groupSerial=" + model.groupSerial + ",");
            strSql.Append("deviceID=" + model.deviceID + ",");
            strSql.Append("GroupName='" + (model.GroupName ?? "").Replace("'", "''") + "',");
            strSql.Append("GroupDes='" + (model.GroupDes ?? "").Replace("'", "''") + "'");
			// Every column except id is overwritten, so the model must be fully populated. An id
			// that matches no row changes nothing and raises no SQL error.
			strSql.Append(" where id="+model.id+"");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete door_group ");
			strSql.Append(" where id="+id+"" );
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.door_group GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from door_group ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.door_group model=new TimeSystem.Model.door_group();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
			// id is set before the query, but if no row is found the model is dropped and null is
			// returned.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL numeric column reads as an empty string and is skipped, which leaves the
				// model default. NULL text columns become empty strings instead.
				if(ds.Tables[0].Rows[0]["groupSerial"].ToString()!="")
				{
					model.groupSerial=int.Parse(ds.Tables[0].Rows[0]["groupSerial"].ToString());
				}
				if(ds.Tables[0].Rows[0]["deviceID"].ToString()!="")
				{
					model.deviceID=int.Parse(ds.Tables[0].Rows[0]["deviceID"].ToString());
				}
				model.GroupName=ds.Tables[0].Rows[0]["GroupName"].ToString();
				model.GroupDes=ds.Tables[0].Rows[0]["GroupDes"].ToString();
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
			strSql.Append("select * from door_group ");
			// Whitespace-only filters give all groups, a null filter throws on Trim, and results
			// come back ordered by id ascending.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id " );
			return SqlServerHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
