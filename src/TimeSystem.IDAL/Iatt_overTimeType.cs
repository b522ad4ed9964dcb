/*
 * Operations an att_overTimeType store must supply: int-keyed add, fetch, update and delete,
 * existence and next-id checks, and a filtered list.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_overTimeType
	/// </summary>
	public interface Iatt_overTimeType
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.att_overTimeType model);
		void Update(TimeSystem.Model.att_overTimeType model);
		void Delete(int id);
		TimeSystem.Model.att_overTimeType GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
