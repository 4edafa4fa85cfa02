/*
 * Reads and writes the estimating-pattern master through two WCF operations that require ASP.NET
 * compatibility mode. The read passes the caller's option code to its procedure and classifies the
 * result as NORMAL, NOT_FOUND or FAILED. The write sends the client's rows in one call and
 * classifies the outcome as NORMAL or FAILED. Each status is set inside the accessor's using
 * block, before returnResponse is called.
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
	// メモ: ここでサービス クラス名を変更する場合は、Web.config ファイル内の 'K0A0_MstKeisanPattern' への参照も更新する必要があります。
	// メモ: サービスのテストを行うために WCF テスト クライアントを起動するには、エクスプローラーで K0A0_MstKeisanPattern.svc または K0A0_MstKeisanPattern.svc.cs を選択し、デバッグを開始してください。
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
	public class K0A0_MstKeisanPattern : KServiceBase, IK0A0_MstKeisanPattern
	{
		/// <summary>
		/// マスタメンテ-積算パターン一覧取得処理
		/// </summary>
		/// <param name="OptionCd">オプションCD</param>
		/// <returns>積算パターンマスタ一覧</returns>
		public IEnumerable<UdtMstKeisanPattern> GetMstKeisanPatternList(int? OptionCd)
		{
			// 返却値(一覧形式)
			IEnumerable<UdtMstKeisanPattern> retList;
			// typeof(...).Name supplies the procedure name as a string, so the accessor runs
			// whichever procedure matches this class name.
			using (var dba = getDataBaseAccess(typeof(ReadMstMainteKeisanPatternList).Name))
			{
				// パラメータ設定 [ ]
				dba.SetParam("OPTION_CD", SqlDbType.Int, OptionCd);
				retList = dba.ExecProcedure<UdtMstKeisanPattern>();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// Count() walks the returned sequence to tell an empty result from a filled
					// one; for example, no matching rows for an option code gives NOT_FOUND.
					if (retList.Count() == 0)
						setStatus(ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN.NOT_FOUND);
					else
						setStatus(ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN.FAILED);
				}
			}
			// The list is handed back even after a failure, together with the FAILED status.
			return returnResponse(retList);
		}

		/// <summary>
		/// マスタメンテ-積算パターンファイル出力
		/// </summary>
		/// <param name="mstDataList">出力データリスト</param>
		public void WriteMstKeisanPattern(IEnumerable<UdtMstKeisanPattern> mstDataList)
		{
			using (var dba = getDataBaseAccess(typeof(WriteMstMainteKeisanPattern).Name))
			{
				// パラメータ設定 [ ]
				dba.SetParam("UdtMstKeisanPattern", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
				dba.ExecProcedure();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					setStatus(ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN.FAILED);
				}
			}
			returnResponse();
		}
	}
}
