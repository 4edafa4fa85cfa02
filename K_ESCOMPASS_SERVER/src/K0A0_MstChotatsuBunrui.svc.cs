/*
 * Serves the procurement-category master as a WCF service that requires ASP.NET compatibility
 * mode. One operation reads the whole list through a stored procedure. The other sends a
 * client-supplied list back in a single call. Both open a database accessor, run the procedure,
 * turn its return value into a service status and only then call returnResponse, so that status is
 * already set when the response is built.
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
	// メモ: ここでサービス クラス名を変更する場合は、Web.config ファイル内の 'K0A0_MstChotatsuBunrui' への参照も更新する必要があります。
	// メモ: サービスのテストを行うために WCF テスト クライアントを起動するには、エクスプローラーで K0A0_MstChotatsuBunrui.svc または K0A0_MstChotatsuBunrui.svc.cs を選択し、デバッグを開始してください。
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
	public class K0A0_MstChotatsuBunrui : KServiceBase, IK0A0_MstChotatsuBunrui
	{
		/// <summary>
		/// マスタメンテ-調達分類一覧取得処理
		/// </summary>
		/// <returns>調達分類一覧</returns>
		public IEnumerable<UdtMstChotatsuBunrui> GetChotatsuBunruiList()
		{
			// 返却値(一覧形式)
			IEnumerable<UdtMstChotatsuBunrui> retList;
			// The procedure to run is picked by the simple name of this type as a string, so
			// renaming that class changes which procedure is called.
			using (var dba = getDataBaseAccess(typeof(ReadMstMainteChotatsuBunruiList).Name))
			{
				retList = dba.ExecProcedure<UdtMstChotatsuBunrui>();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// A normal return with no rows is reported as NOT_FOUND, not NORMAL: zero rows
					// gives NOT_FOUND, while three rows give NORMAL.
					if (retList.Count() == 0)
						setStatus(ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI.NOT_FOUND);
					else
						setStatus(ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI.FAILED);
				}
			}
			// retList is returned on every path, including the FAILED one, holding whatever
			// ExecProcedure gave back.
			return returnResponse(retList);
		}

		/// <summary>
		/// マスタメンテ-調達分類ファイル出力処理
		/// </summary>
		/// <param name="mstDataList">調達分類データリスト</param>
		public void WriteMstChotatsuBunrui(IEnumerable<UdtMstChotatsuBunrui> mstDataList)
		{
			using (var dba = getDataBaseAccess(typeof(WriteMstMainteChotatsuBunrui).Name))
			{
				// パラメータ設定 [ ]
				dba.SetParam("UdtMstChotatsuBunrui", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
				dba.ExecProcedure();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// A write has no empty case: any normal return is NORMAL, even for an empty
					// list.
					setStatus(ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI.FAILED);
				}
			}
			returnResponse();
		}
	}
}
