/*
 * Stores and reads rows of the att_flex table through OleDBHelper, mapping each row to and from
 * TimeSystem.Model.att_flex. Add and Update send the nine data columns as OleDb parameters.
 * Exists, Delete and GetModel write the integer ID straight into the SQL text, and GetList appends
 * a condition the caller writes as SQL. The class keeps no fields, so each call is independent and
 * the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;

namespace TimeSystem.OleDBDAL
{
    /// <summary>
    /// 数据访问类:att_flex
    /// </summary>
    public class att_flex : Iatt_flex
    {
        public att_flex()
        { }

        #region  BasicMethod

        /// <summary>
        /// Delegates to OleDBHelper.GetMaxID for the ID column of att_flex; Add calls it before
        /// building the insert.
        /// </summary>
        public int GetMaxId()
        {
            return OleDBHelper.GetMaxID("ID", "att_flex");
        }
        /// <summary>
        /// Counts the rows with the given ID and turns that count into a bool. For example, a
        /// scalar of 1 becomes the text "1", parses to 1 and returns true.
        /// </summary>
        public bool Exists(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from att_flex where ID=" + ID + "");
            object obj = OleDBHelper.GetSingle(strSql.ToString());
            int cmdresult;
            // A null or DBNull scalar is treated as a count of zero, so this path returns false
            // instead of throwing in int.Parse.
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            // Any nonzero count means the record exists, so duplicate IDs also give true.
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
        public int Add(TimeSystem.Model.att_flex model)
        {
            // The insert column list leaves ID out. The GetMaxId value stored in model.id is
            // therefore replaced by whatever ExecuteInsert returns at the end of this method.
            model.id = GetMaxId();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into att_flex(");
            // The column order here, the placeholder order below and the order of the parameters
            // array must stay the same. OleDb binds command parameters by position rather than by
            // name.
            strSql.Append("scheduleID,startID,startName,endID,endname,maxTime,minTime,workType,ignoreTime");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@scheduleID,");
            strSql.Append("@startID,");
            strSql.Append("@startName,");
            strSql.Append("@endID,");
            strSql.Append("@endname,");
            strSql.Append("@maxTime,");
            strSql.Append("@minTime,");
            strSql.Append("@workType,");
            strSql.Append("@ignoreTime");
            strSql.Append(")");
            OleDbParameter[] parameters = {
                    new OleDbParameter("@scheduleID", OleDbType.Integer,4),
                    new OleDbParameter("@startID", OleDbType.Integer,4),
                    new OleDbParameter("@startName", OleDbType.VarChar),
                    new OleDbParameter("@endID", OleDbType.Integer,4),
                    new OleDbParameter("@endname", OleDbType.VarChar),
                    new OleDbParameter("@maxTime", OleDbType.Decimal),
                    new OleDbParameter("@minTime", OleDbType.Decimal),
                    new OleDbParameter("@workType", OleDbType.Integer,4),
                    new OleDbParameter("@ignoreTime", OleDbType.Integer,4)};
            parameters[0].Value = model.scheduleID;
            parameters[1].Value = model.startID;
            // Null names are stored as empty strings. The integer and decimal model values go in
            // as they are.
            parameters[2].Value = model.startName ?? "";
            parameters[3].Value = model.endID;
            parameters[4].Value = model.endname ?? "";
            parameters[5].Value = model.maxTime;
            parameters[6].Value = model.minTime;
            parameters[7].Value = model.workType;
            parameters[8].Value = model.ignoreTime;
            // The value returned by ExecuteInsert becomes both the model's id and the method's
            // result.
            model.id = OleDBHelper.ExecuteInsert(strSql.ToString(), parameters);
            return model.id;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(TimeSystem.Model.att_flex model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update att_flex set ");
            strSql.Append("scheduleID=@scheduleID,");
            strSql.Append("startID=@startID,");
            strSql.Append("startName=@startName,");
            strSql.Append("endID=@endID,");
            strSql.Append("endname=@endname,");
            strSql.Append("maxTime=@maxTime,");
            strSql.Append("minTime=@minTime,");
            strSql.Append("workType=@workType,");
            strSql.Append("ignoreTime=@ignoreTime");
            // @ID comes last in the text and last in the array, which keeps the positional binding
            // aligned. Every data column is overwritten, so the model must hold a full set of
            // values and not just the changed ones.
            strSql.Append(" where ID=@ID");
            OleDbParameter[] parameters = {
                    new OleDbParameter("@scheduleID", OleDbType.Integer,4),
                    new OleDbParameter("@startID", OleDbType.Integer,4),
                    new OleDbParameter("@startName", OleDbType.VarChar),
                    new OleDbParameter("@endID", OleDbType.Integer,4),
                    new OleDbParameter("@endname", OleDbType.VarChar),
                    new OleDbParameter("@maxTime", OleDbType.Decimal),
                    new OleDbParameter("@minTime", OleDbType.Decimal),
                    new OleDbParameter("@workType", OleDbType.Integer,4),
                    new OleDbParameter("@ignoreTime", OleDbType.Integer,4),
                    new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = model.scheduleID;
            parameters[1].Value = model.startID;
            parameters[2].Value = model.startName ?? "";
            parameters[3].Value = model.endID;
            parameters[4].Value = model.endname ?? "";
            parameters[5].Value = model.maxTime;
            parameters[6].Value = model.minTime;
            parameters[7].Value = model.workType;
            parameters[8].Value = model.ignoreTime;
            // The row to change is picked by model.id. If no row has that ID, the update changes
            // nothing.
            parameters[9].Value = model.id;
            OleDBHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from att_flex ");
            // ID is an int, so it is written into the SQL text as plain digits. An ID with no row
            // deletes nothing.
            strSql.Append(" where ID=" + ID + "");
            OleDBHelper.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TimeSystem.Model.att_flex GetModel(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from att_flex ");
            strSql.Append(" where ID=" + ID + "");
            TimeSystem.Model.att_flex model = new TimeSystem.Model.att_flex();
            DataSet ds = OleDBHelper.Query(strSql.ToString());
            // model.id is taken from the argument, not from the row. It is set before it is known
            // whether the row exists.
            model.id = ID;
            // Only the first row is read. Zero rows make the method return null, so callers must
            // check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DBNull converts to an empty string, so a null column leaves the model's default
                // value in place instead of reaching int.Parse.
                if (ds.Tables[0].Rows[0]["scheduleID"].ToString() != "")
                {
                    model.scheduleID = int.Parse(ds.Tables[0].Rows[0]["scheduleID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["startID"].ToString() != "")
                {
                    model.startID = int.Parse(ds.Tables[0].Rows[0]["startID"].ToString());
                }
                // String columns are copied without a check, so a null column becomes an empty
                // string.
                model.startName = ds.Tables[0].Rows[0]["startName"].ToString();
                if (ds.Tables[0].Rows[0]["endID"].ToString() != "")
                {
                    model.endID = int.Parse(ds.Tables[0].Rows[0]["endID"].ToString());
                }
                model.endname = ds.Tables[0].Rows[0]["endname"].ToString();
                if (ds.Tables[0].Rows[0]["maxTime"].ToString() != "")
                {
                    // Decimal values make a round trip through text in the current culture. For
                    // example, 8.5 becomes "8.5" and parses back to 8.5 under the same culture.
                    model.maxTime = decimal.Parse(ds.Tables[0].Rows[0]["maxTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["minTime"].ToString() != "")
                {
                    model.minTime = decimal.Parse(ds.Tables[0].Rows[0]["minTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["workType"].ToString() != "")
                {
                    model.workType = int.Parse(ds.Tables[0].Rows[0]["workType"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ignoreTime"].ToString() != "")
                {
                    model.ignoreTime = int.Parse(ds.Tables[0].Rows[0]["ignoreTime"].ToString());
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from att_flex ");
            // strWhere must not be null, since Trim is called on it. An empty or blank string
            // returns every row, and any other text is placed verbatim after where as the SQL
            // condition.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Rows always come back sorted by ID in ascending order.
            strSql.Append(" order by ID ");
            return OleDBHelper.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
