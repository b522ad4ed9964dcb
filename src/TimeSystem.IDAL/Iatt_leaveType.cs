/*
 * Defines storage operations for att_leaveType entries keyed by int id, with the same shape as the
 * other att_ interfaces.
 */
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_leaveType
	/// </summary>
	public interface Iatt_leaveType
	{
		#region  成员方法
        int GetMaxId();
		bool Exists(int id);
		/// <summary>
		/// Add takes a whole model, while Update and Delete return nothing to report an outcome.
		/// </summary>
		int  Add(TimeSystem.Model.att_leaveType model);
		void Update(TimeSystem.Model.att_leaveType model);
		void Delete(int id);
        TimeSystem.Model.att_leaveType GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
