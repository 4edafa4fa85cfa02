/*
 * Exposes the man-hour-type master as a WCF service that requires ASP.NET compatibility mode. One
 * operation reads the whole list with no parameters. The other writes a supplied list back as one
 * structured parameter. In both, the procedure's return value decides the status, which is set
 * before returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
	// メモ: ここでサービス クラス名を変更する場合は、Web.config ファイル内の 'K0A0_MstKosuShubetsu' への参照も更新する必要があります。
	// メモ: サービスのテストを行うために WCF テスト クライアントを起動するには、エクスプローラーで K0A0_MstKosuShubetsu.svc または K0A0_MstKosuShubetsu.svc.cs を選択し、デバッグを開始してください。
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
	public class K0A0_MstKosuShubetsu : KServiceBase, IK0A0_MstKosuShubetsu
	{
		/// <summary>
		/// マスタメンテ-工数種別マスタ一覧取得処理
		/// </summary>
		/// <returns>工数種別マスタ一覧</returns>
		public IEnumerable<UdtMstKosuShubetsu> GetMstKosuShubetsuList()
		{
			// 返却値(一覧形式)
			IEnumerable<UdtMstKosuShubetsu> retList;
			// The procedure run here follows this class's simple name, so that class and the
			// procedure must keep matching names.
			using (var dba = getDataBaseAccess(typeof(ReadMstMainteKosuShubetsuList).Name))
			{
				retList = dba.ExecProcedure<UdtMstKosuShubetsu>();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// Only a normal return is checked for rows: an empty normal result becomes
					// NOT_FOUND and a non-empty one NORMAL.
					if (retList.Count() == 0)
						setStatus(ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU.NOT_FOUND);
					else
						setStatus(ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU.NORMAL);
				}
				else
				{   // 取得失敗
					// Any return value other than NORMAL is treated as FAILED, with no further
					// distinction.
					setStatus(ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU.FAILED);
				}
			}
			return returnResponse(retList);
		}

		/// <summary>
		/// マスタメンテ-工数種別マスタファイル出力
		/// </summary>
		/// <param name="mstDataList">出力データリスト</param>
		public void WriteMstKosuShubetsu(IEnumerable<UdtMstKosuShubetsu> mstDataList)
		{
			using (var dba = getDataBaseAccess(typeof(WriteMstMainteKosuShubetsu).Name))
			{
				// パラメータ設定 [ ]
				dba.SetParam("UdtMstKosuShubetsu", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
				dba.ExecProcedure();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// An empty list that the procedure accepts is still reported as NORMAL, since
					// writes have no NOT_FOUND case.
					setStatus(ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_KOSU_SHUBETSU.FAILED);
				}
			}
			returnResponse();
		}
	}
}
