/*
 * Reads and writes ts_device rows keyed by dev_serial, by building SQL text and running it through
 * SqlServerHelper. Numeric fields are written as bare numbers, text fields are wrapped in quotes
 * after SqlText doubles single quotes, and dev_update is written as quoted ToString text that
 * GetModel later reads back with DateTime.Parse. Add writes every column except dev_serial and
 * takes the key from ExecuteInsert's return value. Two extra members run caller-supplied
 * statements directly, one returning the helper's count and one returning a DataSet.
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
	/// 数据访问类:ts_device
	/// </summary>
	public class ts_device:Its_device
	{
		public ts_device()
		{}
		#region —— 获取字段id序列最大值 ——
		public int GetMaxId()
		{
			// The maximum is taken over dev_serial, which is this table's key column, rather than
			// over id.
			return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("dev_serial", "ts_device"); 
		}
		#endregion

		#region —— 验证数据是否存在 ——
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int dev_serial)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from ts_device");
			// dev_serial is an int, so only its digits reach the statement.
			strSql.Append(" where dev_serial="+dev_serial+" ");
			object obj = TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero. Otherwise the count text is parsed, and a
			// non-zero count means the device exists.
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
		public int Add(TimeSystem.Model.ts_device model)
		{
			// Add never calls GetMaxId. dev_serial is missing from the column list and is set only
			// from ExecuteInsert's result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ts_device(");
			// There are 23 columns, and the 23 value lines below must follow exactly this order.
			strSql.Append("dev_type,dev_name,dev_code,dev_licence,dev_host,dev_ip,dev_port,dev_add,dev_baudrate,dev_password,dev_state,dev_jc,dev_text,dev_log,dev_link,dev_devrulezu,dev_devrulezuc,dev_devrulezuo,dev_devrulezul,dev_cs,dev_admin,gly_no,dev_update");
			strSql.Append(")");
			strSql.Append(" values (");
			// Numeric fields such as dev_type are written unquoted.
			strSql.Append(""+model.dev_type+",");
			// Text fields are passed through SqlText and quoted, so a null value is stored as ''.
			strSql.Append("'"+SqlText(model.dev_name)+"',");
			strSql.Append(""+model.dev_code+",");
			strSql.Append(""+model.dev_licence+",");
			strSql.Append("'"+SqlText(model.dev_host)+"',");
			strSql.Append("'"+SqlText(model.dev_ip)+"',");
			strSql.Append(""+model.dev_port+",");
			strSql.Append(""+model.dev_add+",");
			strSql.Append(""+model.dev_baudrate+",");
			strSql.Append("'"+SqlText(model.dev_password)+"',");
			strSql.Append(""+model.dev_state+",");
			strSql.Append(""+model.dev_jc+",");
			strSql.Append("'"+SqlText(model.dev_text)+"',");
			strSql.Append("'"+SqlText(model.dev_log)+"',");
			strSql.Append(""+model.dev_link+",");
			strSql.Append(""+model.dev_devrulezu+",");
			strSql.Append(""+model.dev_devrulezuc+",");
			strSql.Append(""+model.dev_devrulezuo+",");
			strSql.Append(""+model.dev_devrulezul+",");
			strSql.Append("'"+SqlText(model.dev_cs)+"',");
			strSql.Append("'"+SqlText(model.dev_admin)+"',");
			strSql.Append("'"+SqlText(model.gly_no)+"',");
			// dev_update is written as its ToString text inside quotes, which depends on the
			// current culture's date format. As the last value, it has no trailing comma.
			strSql.Append("'"+ model.dev_update +"'");
			strSql.Append(")");
			// The value ExecuteInsert returns becomes both model.dev_serial and the method's
			// result.
			model.dev_serial = TimeSystem.DBUtility.SqlServerHelper.ExecuteInsert(strSql.ToString());
			return model.dev_serial;
		}
		#endregion

		#region ==========【编辑数据】==========
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.ts_device model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ts_device set ");
			// Every column except the key is overwritten, using the same quoting rules as Add.
			strSql.Append("dev_type="+model.dev_type+",");
			strSql.Append("dev_name='"+SqlText(model.dev_name)+"',");
			strSql.Append("dev_code="+model.dev_code+",");
			strSql.Append("dev_licence="+model.dev_licence+",");
			strSql.Append("dev_host='"+SqlText(model.dev_host)+"',");
			strSql.Append("dev_ip='"+SqlText(model.dev_ip)+"',");
			strSql.Append("dev_port="+model.dev_port+",");
			strSql.Append("dev_add="+model.dev_add+",");
			strSql.Append("dev_baudrate="+model.dev_baudrate+",");
			strSql.Append("dev_password='"+SqlText(model.dev_password)+"',");
			strSql.Append("dev_state="+model.dev_state+",");
			strSql.Append("dev_jc="+model.dev_jc+",");
			strSql.Append("dev_text='"+SqlText(model.dev_text)+"',");
			strSql.Append("dev_log='"+SqlText(model.dev_log)+"',");
			strSql.Append("dev_link="+model.dev_link+",");
			strSql.Append("dev_devrulezu="+model.dev_devrulezu+",");
			strSql.Append("dev_devrulezuc="+model.dev_devrulezuc+",");
			strSql.Append("dev_devrulezuo="+model.dev_devrulezuo+",");
			strSql.Append("dev_devrulezul="+model.dev_devrulezul+",");
			strSql.Append("dev_cs='"+SqlText(model.dev_cs)+"',");
			strSql.Append("dev_admin='"+SqlText(model.dev_admin)+"',");
			strSql.Append("gly_no='"+SqlText(model.gly_no)+"',");
			strSql.Append("dev_update='"+ model.dev_update +"'");
			// The row is chosen by model.dev_serial. If no row matches, nothing changes and no
			// error is raised here.
			strSql.Append(" where dev_serial="+model.dev_serial+"");
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}
		#endregion

		#region ==========【删除数据】==========
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int dev_serial)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete ts_device ");
			// The delete removes only the row whose dev_serial matches.
			strSql.Append(" where dev_serial="+dev_serial+"" );
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}
		#endregion

		#region ==========【对象实体】==========
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.ts_device GetModel(int dev_serial)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from ts_device ");
			strSql.Append(" where dev_serial="+dev_serial+"" );
			TimeSystem.Model.ts_device model=new TimeSystem.Model.ts_device();
			DataSet ds = TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
			// The key is copied before the lookup, but a missing row returns null rather than this
			// model.
			model.dev_serial=dev_serial;
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column becomes "" through ToString and is skipped, so the int field
				// keeps its default. A non-numeric value would make int.Parse throw.
				if(ds.Tables[0].Rows[0]["dev_type"].ToString()!="")
				{
					model.dev_type=int.Parse(ds.Tables[0].Rows[0]["dev_type"].ToString());
				}
				// Text columns are copied through ToString, so null values come back as empty
				// strings.
				model.dev_name=ds.Tables[0].Rows[0]["dev_name"].ToString();
				if(ds.Tables[0].Rows[0]["dev_code"].ToString()!="")
				{
					model.dev_code=int.Parse(ds.Tables[0].Rows[0]["dev_code"].ToString());
				}
				if(ds.Tables[0].Rows[0]["dev_licence"].ToString()!="")
				{
					model.dev_licence=int.Parse(ds.Tables[0].Rows[0]["dev_licence"].ToString());
				}
				model.dev_host=ds.Tables[0].Rows[0]["dev_host"].ToString();
				model.dev_ip=ds.Tables[0].Rows[0]["dev_ip"].ToString();
				if(ds.Tables[0].Rows[0]["dev_port"].ToString()!="")
				{
					model.dev_port=int.Parse(ds.Tables[0].Rows[0]["dev_port"].ToString());
				}
				if(ds.Tables[0].Rows[0]["dev_add"].ToString()!="")
				{
					model.dev_add=int.Parse(ds.Tables[0].Rows[0]["dev_add"].ToString());
				}
				if(ds.Tables[0].Rows[0]["dev_baudrate"].ToString()!="")
				{
					model.dev_baudrate=int.Parse(ds.Tables[0].Rows[0]["dev_baudrate"].ToString());
				}
				model.dev_password=ds.Tables[0].Rows[0]["dev_password"].ToString();
				if(ds.Tables[0].Rows[0]["dev_state"].ToString()!="")
				{
					model.dev_state=int.Parse(ds.Tables[0].Rows[0]["dev_state"].ToString());
				}
				if(ds.Tables[0].Rows[0]["dev_jc"].ToString()!="")
				{
					model.dev_jc=int.Parse(ds.Tables[0].Rows[0]["dev_jc"].ToString());
				}
				model.dev_text=ds.Tables[0].Rows[0]["dev_text"].ToString();
				model.dev_log=ds.Tables[0].Rows[0]["dev_log"].ToString();
				if(ds.Tables[0].Rows[0]["dev_link"].ToString()!="")
				{
					model.dev_link=int.Parse(ds.Tables[0].Rows[0]["dev_link"].ToString());
				}
				if(ds.Tables[0].Rows[0]["dev_devrulezu"].ToString()!="")
				{
					model.dev_devrulezu=int.Parse(ds.Tables[0].Rows[0]["dev_devrulezu"].ToString());
				}
				if(ds.Tables[0].Rows[0]["dev_devrulezuc"].ToString()!="")
				{
					model.dev_devrulezuc=int.Parse(ds.Tables[0].Rows[0]["dev_devrulezuc"].ToString());
				}
				if(ds.Tables[0].Rows[0]["dev_devrulezuo"].ToString()!="")
				{
					model.dev_devrulezuo=int.Parse(ds.Tables[0].Rows[0]["dev_devrulezuo"].ToString());
				}
				if(ds.Tables[0].Rows[0]["dev_devrulezul"].ToString()!="")
				{
					model.dev_devrulezul=int.Parse(ds.Tables[0].Rows[0]["dev_devrulezul"].ToString());
				}
				model.dev_cs=ds.Tables[0].Rows[0]["dev_cs"].ToString();
				model.dev_admin=ds.Tables[0].Rows[0]["dev_admin"].ToString();
				model.gly_no=ds.Tables[0].Rows[0]["gly_no"].ToString();
				// dev_update is parsed with DateTime.Parse only when non-empty, which mirrors how
				// Add and Update wrote it as ToString text.
				if(ds.Tables[0].Rows[0]["dev_update"].ToString()!="")
				{
					model.dev_update=DateTime.Parse(ds.Tables[0].Rows[0]["dev_update"].ToString());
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
			strSql.Append("select * from ts_device ");
			// strWhere is appended raw after "where". Blank text means no filter, and null throws
			// at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Rows are always ordered by the key column dev_serial.
			strSql.Append(" order by dev_serial ");
			return TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
		}
		#endregion

        /// <summary>
		/// 执行SQL命令
		/// </summary>
		public int ExecuteSql(string strSql)
		{
			// strSql is run as the complete statement, and the helper's integer result is returned
			// as is. ToString on a string returns the same text.
			return TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}

        /// <summary>
        /// 执行SQL语句，返回指定数据集合
        /// </summary>
        public DataSet GetList(string strWhere, int contion)
        {
            // strWhere here holds the whole statement and is run unchanged. contion has no effect
            // on the query.
            return TimeSystem.DBUtility.SqlServerHelper.Query(strWhere.ToString());
        }

		/// <summary>
		/// 转义字符串中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// Doubles every single quote and passes null through as null. For example, "O'Hara"
			// becomes "O''Hara".
			return value == null ? null : value.Replace("'", "''");
		}

	}
}
