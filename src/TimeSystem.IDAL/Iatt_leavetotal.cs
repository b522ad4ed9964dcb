/*
 * Declares data-access operations for att_leavetotal records identified by int id, covering
 * existence checks, create, update, delete and reads.
 */
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_leavetotal
	/// </summary>
	public interface Iatt_leavetotal
	{
		#region  成员方法
        int GetMaxId();
		bool Exists(int id);
		int  Add(TimeSystem.Model.att_leavetotal model);
		void Update(TimeSystem.Model.att_leavetotal model);
		void Delete(int id);
		TimeSystem.Model.att_leavetotal GetModel(int id);
		/// <summary>
		/// Filtering is expressed as a raw strWhere string.
		/// </summary>
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
