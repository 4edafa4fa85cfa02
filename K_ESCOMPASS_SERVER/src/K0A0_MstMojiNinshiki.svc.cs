/*
 * Serves the character-recognition master over WCF in ASP.NET compatibility mode. It offers two
 * reads and one write. The per-company read sends a company number, while the materials read takes
 * no parameter. Both report NORMAL, NOT_FOUND or FAILED from the procedure's return value and row
 * count. The write takes its company number from the first supplied row and sends it together with
 * all rows as a structured parameter. In every operation the status is set inside the accessor's
 * using block, before returnResponse is called.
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
	// メモ: ここでサービス クラス名を変更する場合は、Web.config ファイル内の 'K0A0_MstMojiNinshiki' への参照も更新する必要があります。
	// メモ: サービスのテストを行うために WCF テスト クライアントを起動するには、エクスプローラーで K0A0_MstMojiNinshiki.svc または K0A0_MstMojiNinshiki.svc.cs を選択し、デバッグを開始してください。
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
	public class K0A0_MstMojiNinshiki : KServiceBase, IK0A0_MstMojiNinshiki
	{
		/// <summary>
		/// マスタメンテ-文字認識マスタ一覧（会社単位）取得処理
		/// </summary>
		/// <param name="kaisha_No">会社NO</param>
		/// <returns>会社文字認識一覧</returns>
		public IEnumerable<UdtMstMojiNinshiki> GetMstMainteMojiNinshikiList(int? kaisha_No)
		{
			// 返却値(一覧形式)
			IEnumerable<UdtMstMojiNinshiki> retList;
			using (var dba = getDataBaseAccess(typeof(ReadMstMainteMojiNinshikiList).Name))
			{
				// パラメータ設定
				dba.SetParam("KAISHA_NO", SqlDbType.Int, kaisha_No);
				retList = dba.ExecProcedure<UdtMstMojiNinshiki>();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// For a given company, a normal return with no rows gives NOT_FOUND, and any
					// rows give NORMAL.
					if (retList.Count() == 0)
						setStatus(ServiceStatusConstant.K0A0_MST_MOJININSHIKI.NOT_FOUND);
					else
						setStatus(ServiceStatusConstant.K0A0_MST_MOJININSHIKI.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_MOJININSHIKI.FAILED);
				}
			}
			return returnResponse(retList);
		}

		/// <summary>
		/// マスタメンテ-文字認識マスタファイル出力
		/// </summary>
		/// <param name="mstDataList">文字認識データリスト</param>
		public void WriteMstMainteMojiNinshiki(IEnumerable<UdtMstMojiNinshiki> mstDataList)
		{
			using (var dba = getDataBaseAccess(typeof(WriteMstMainteMojiNinshiki).Name))
			{
				// The company number is read from the first row only, so rows for companies 5 and
				// 7 sent together go out with KAISHA_NO 5. First() throws on an empty list before
				// the procedure runs, and the using block still disposes the accessor.
				var moji_toroku_kaisha_no = mstDataList.First().MOJI_TOROKU_KAISHA_NO;
				// パラメータ設定 [会社NO,文字認識マスタ使用データ]
				dba.SetParam("KAISHA_NO", SqlDbType.Int, moji_toroku_kaisha_no);
				// The company number and the full row list are both passed, so the procedure gets
				// the company separately from the table contents.
				dba.SetParam("UdtMstMojiNinshiki", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
				dba.ExecProcedure();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// Writes report only NORMAL or FAILED, with no empty case.
					setStatus(ServiceStatusConstant.K0A0_MST_MOJININSHIKI.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_MOJININSHIKI.FAILED);
				}
			}
			returnResponse();
		}

		/// <summary>
		/// マスタメンテ-文字認識（資材系）一覧取得
		/// </summary>
		/// <returns>マスタメンテ-文字認識（資材系）一覧取得</returns>
		public IEnumerable<UdtMstMojiNinshiki> GetMstMainteMojiBuzaiList()
		{
			// 返却値(一覧形式)
			IEnumerable<UdtMstMojiNinshiki> retList;
			// Unlike the per-company read, this procedure is called with no company number, yet it
			// returns the same row type and statuses.
			using (var dba = getDataBaseAccess(typeof(ReadMstMainteMojiAllBuzai).Name))
			{
				retList = dba.ExecProcedure<UdtMstMojiNinshiki>();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// The NOT_FOUND versus NORMAL decision here rests only on the row count of a
					// normal return.
					if (retList.Count() == 0)
						setStatus(ServiceStatusConstant.K0A0_MST_MOJININSHIKI.NOT_FOUND);
					else
						setStatus(ServiceStatusConstant.K0A0_MST_MOJININSHIKI.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_MOJININSHIKI.FAILED);
				}
			}
			return returnResponse(retList);
		}
	}
}
