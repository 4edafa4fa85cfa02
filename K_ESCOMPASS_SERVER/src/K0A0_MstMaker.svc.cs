/*
 * Reads and writes the maker master for clients over WCF in ASP.NET compatibility mode. The list
 * read takes no parameters. The write sends all supplied rows to one procedure as a structured
 * parameter. Each operation maps the procedure's return value to a status before calling
 * returnResponse.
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
	// メモ: ここでサービス クラス名を変更する場合は、Web.config ファイル内の 'K0A0_MstMaker' への参照も更新する必要があります。
	// メモ: サービスのテストを行うために WCF テスト クライアントを起動するには、エクスプローラーで K0A0_MstMaker.svc または K0A0_MstMaker.svc.cs を選択し、デバッグを開始してください。
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
	public class K0A0_MstMaker : KServiceBase, IK0A0_MstMaker
	{

		/// <summary>
		/// マスタメンテ-メーカ一覧取得処理
		/// </summary>
		/// <returns>メーカ一覧</returns>
		public IEnumerable<UdtMstMaker> GetMstMakerList()
		{
			// 返却値(一覧形式)
			IEnumerable<UdtMstMaker> retList;
			// The procedure name comes from this type's simple name, so renaming the class
			// retargets the call.
			using (var dba = getDataBaseAccess(typeof(ReadMstMainteMakerList).Name))
			{
				retList = dba.ExecProcedure<UdtMstMaker>();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					// A successful read with zero rows is reported as NOT_FOUND rather than
					// NORMAL; one or more rows give NORMAL.
					if (retList.Count() == 0)
						setStatus(ServiceStatusConstant.K0A0_MST_MAKER.NOT_FOUND);
					else
						setStatus(ServiceStatusConstant.K0A0_MST_MAKER.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_MAKER.FAILED);
				}
			}
			return returnResponse(retList);
		}

		/// <summary>
		/// マスタメンテ-メーカ一覧ファイル出力処理
		/// </summary>
		/// <param name="mstDataList">メーカデータリスト</param>
		public void WriteMstMainteMaker(IEnumerable<UdtMstMaker> mstDataList)
		{
			// The method is named WriteMstMainteMaker like the procedure class it uses, so the
			// type named here is that class, not this method.
			using (var dba = getDataBaseAccess(typeof(WriteMstMainteMaker).Name))
			{
				// パラメータ設定 [ ]
				dba.SetParam("UdtMstMaker", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
				dba.ExecProcedure();
				if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{	// 取得成功
					setStatus(ServiceStatusConstant.K0A0_MST_MAKER.NORMAL);
				}
				else
				{   // 取得失敗
					setStatus(ServiceStatusConstant.K0A0_MST_MAKER.FAILED);
				}
			}
			returnResponse();
		}
	}
}
