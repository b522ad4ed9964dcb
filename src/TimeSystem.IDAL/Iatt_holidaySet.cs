/*
 * Defines the data-access operations for att_holidaySet records, each addressed by an int id.
 */
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_holidaySet
	/// </summary>
	public interface Iatt_holidaySet
	{
		#region  成员方法
        int GetMaxId();
		bool Exists(int id);
		int  Add(TimeSystem.Model.att_holidaySet model);
		void Update(TimeSystem.Model.att_holidaySet model);
		void Delete(int id);
		TimeSystem.Model.att_holidaySet GetModel(int id);
		/// <summary>
		/// Rows come back as a DataSet narrowed by the caller's strWhere text.
		/// </summary>
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
