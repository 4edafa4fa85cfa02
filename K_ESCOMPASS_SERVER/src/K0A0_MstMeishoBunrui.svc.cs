/*
 * Reads and writes the name-category master through two WCF operations that require ASP.NET
 * compatibility mode. The read runs a parameterless procedure and reports NORMAL, NOT_FOUND or
 * FAILED from its return value and row count. The write passes the whole client list as one
 * structured parameter and reports NORMAL or FAILED. The status is always set before
 * returnResponse is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
	// メモ: ここでサービス クラス名を変更する場合は、Web.config ファイル内の 'K0A0_MstMeishoBunrui' への参照も更新する必要があります。
	// メモ: サービスのテストを行うために WCF テスト クライアントを起動するには、エクスプローラーで K0A0_MstMeishoBunrui.svc または K0A0_MstMeishoBunrui.svc.cs を選択し、デバッグを開始してください。
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
	public class K0A0_MstMeishoBunrui : KServiceBase, IK0A0_MstMeishoBunrui
	{
		/// <summary>
		/// マスタメンテ-名称分類マスタ一覧取得処理
		/// </summary>
		/// <returns>マスタメンテ-名称分類マスタ一覧</returns>
		public IEnumerable<UdtMstMeishoBunrui> GetMstMeishoBunruiList()
		{
			// 返却値(一覧形式)
			IEnumerable<UdtMstMeishoBunrui> retList;
			// The procedure is named by this type's simple name as a string, so the class and the
			// procedure must stay in step.
			using (var dba = getDataBaseAccess(typeof(ReadMstMainteMeishoBunruiList).Name))
			{
				retList = dba.ExecProcedure<UdtMstMeishoBunrui>();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// An empty normal result is told apart from a filled one: no rows gives
					// NOT_FOUND, for example, while any rows give NORMAL.
					if (retList.Count() == 0)
						setStatus(ServiceStatusConstant.K0A0_MST_MEISHO_BUNRUI.NOT_FOUND);
					else
						setStatus(ServiceStatusConstant.K0A0_MST_MEISHO_BUNRUI.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_MEISHO_BUNRUI.FAILED);
				}
			}
			// The list goes back to returnResponse on the FAILED path too.
			return returnResponse(retList);
		}

		/// <summary>
		/// マスタメンテ-名称分類マスタファイル出力処理
		/// </summary>
		/// <param name="mstDataList">名称分類データリスト</param>
		public void WriteMstMeishoBunrui(IEnumerable<UdtMstMeishoBunrui> mstDataList)
		{
			using (var dba = getDataBaseAccess(typeof(WriteMstMainteMeishoBunrui).Name))
			{
				// パラメータ設定 [ ]
				dba.SetParam("UdtMstMeishoBunrui", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
				dba.ExecProcedure();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					setStatus(ServiceStatusConstant.K0A0_MST_MEISHO_BUNRUI.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_MEISHO_BUNRUI.FAILED);
				}
			}
			returnResponse();
		}
	}
}
