/*
 * Contract for a Group_Emp store whose records are found, changed and removed by int id, and
 * listed into a DataSet by a filter string.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层Group_Emp
	/// </summary>
	public interface IGroup_Emp
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.Group_Emp model);
		void Update(TimeSystem.Model.Group_Emp model);
		void Delete(int id);
		TimeSystem.Model.Group_Emp GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
