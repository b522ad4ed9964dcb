/*
 * Reads and writes rows of the att_overTimeType table through SqlServerHelper, building each SQL
 * statement as text. Text values pass through SqlText before being wrapped in quotes, while
 * numeric values such as id and payType are appended directly. Add lets the database pick the next
 * id inside the insert and returns it, and GetModel and GetList map rows back into a model or a
 * DataSet. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;

namespace TimeSystem.SQLServerDAL
{
    /// <summary>
    /// 数据访问类:att_overTimeType
    /// </summary>
    public class att_overTimeType : Iatt_overTimeType
    {
        public att_overTimeType()
        { }


        #region  BasicMethod

        /// <summary>
        /// 获取最大的ID,主要用于添加
        /// </summary>
        public int GetMaxId()
        {
            return SqlServerHelper.GetMaxID("id", "att_overTimeType");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from att_overTimeType where id=" + id + "");
            object obj = SqlServerHelper.GetSingle(strSql.ToString());
            int cmdresult;
            // A missing result or DBNull counts as zero rows, so Exists returns false rather than
            // throwing.
            if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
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
        public int Add(TimeSystem.Model.att_overTimeType model)
        {
            model.id = GetMaxId();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into att_overTimeType(");
            strSql.Append(" id,overTimeType,overTimeName,payType,remark");
            strSql.Append(") output inserted.id");
            strSql.Append(" values (");
            // The new id is max(id)+1, computed inside the insert itself, and the updlock and
            // holdlock hints lock the range being read so concurrent inserts take turns. With ids
            // 1, 2 and 5 the new row gets 6, and on an empty table coalesce yields 0, giving 1.
            strSql.Append("(select coalesce(max(id),0)+1 from att_overTimeType with (updlock, holdlock)),");
            // A null text value is stored as an empty string, not SQL NULL, because SqlText
            // returns null and string concatenation treats null as empty.
            strSql.Append("'" + SqlText(model.overTimeType) + "',");
            strSql.Append("'" + SqlText(model.overTimeName) + "',");
            strSql.Append(model.payType + ",");
            strSql.Append("'" + SqlText(model.remark) + "'");
            strSql.Append(")");
            // The output clause returns the id actually inserted, which is written back onto the
            // model and returned.
            model.id = Convert.ToInt32(SqlServerHelper.GetSingle(strSql.ToString()));
            return model.id;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(TimeSystem.Model.att_overTimeType model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update att_overTimeType set ");
            strSql.Append("overTimeType='" + SqlText(model.overTimeType) + "',");
            strSql.Append("overTimeName='" + SqlText(model.overTimeName) + "',");
            strSql.Append("payType=" + model.payType + ",");
            strSql.Append("remark='" + SqlText(model.remark) + "'");
            // Only the row with this id changes, and if no row matches, the statement changes
            // nothing.
            strSql.Append(" where id=" + model.id + "");
            SqlServerHelper.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete att_overTimeType ");
            strSql.Append(" where id=" + id + "");
            SqlServerHelper.ExecuteSql(strSql.ToString());
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TimeSystem.Model.att_overTimeType GetModel(int id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from att_overTimeType ");
            strSql.Append(" where id=" + id + "");
            TimeSystem.Model.att_overTimeType model = new TimeSystem.Model.att_overTimeType();
            DataSet ds = SqlServerHelper.Query(strSql.ToString());
            // The id is set before the row check, but this model is dropped and null is returned
            // when no row matches.
            model.id = id;
            if (ds.Tables[0].Rows.Count > 0)
            {
                model.overTimeType = ds.Tables[0].Rows[0]["overTimeType"].ToString();
                model.overTimeName = ds.Tables[0].Rows[0]["overTimeName"].ToString();
                // A NULL payType reads as an empty string, so the model keeps its default value
                // instead of failing in int.Parse.
                if (ds.Tables[0].Rows[0]["payType"].ToString() != "")
                {
                    model.payType = int.Parse(ds.Tables[0].Rows[0]["payType"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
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
            strSql.Append("select * from att_overTimeType ");
            // strWhere is appended as raw SQL after where. Pass an empty string for no filter,
            // because a null strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by id ");
            return SqlServerHelper.Query(strSql.ToString());
        }
        #endregion  BasicMethod

        private static string SqlText(string value)
        {
            // Doubling each single quote keeps the value inside its quoted literal, so O'Neil
            // becomes O''Neil.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
