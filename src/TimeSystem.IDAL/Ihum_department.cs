/*
 * Contract for hum_department records keyed by a string deptno; Add returns a string, yet GetMaxId
 * still returns an int like the other stores.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层hum_department
	/// </summary>
	public interface Ihum_department
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(string deptno);
		string Add(TimeSystem.Model.hum_department model);
		void Update(TimeSystem.Model.hum_department model);
		void Delete(string deptno);
		TimeSystem.Model.hum_department GetModel(string deptno);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
