/*
 * Loads and stores the rows of one master table for a given SEDAI_NO through two stored
 * procedures. GetMstKaisoHasuList sends the SEDAI_NO parameter and reads typed rows back.
 * WriteMstKaisoHasu sends SEDAI_NO and the whole row set as a structured parameter. Both compare
 * dba.ReturnValue with SUCCESS and record a status through setStatus, and that step must run
 * before returnResponse. Only the read separates an empty result, as FOUND_NONE, from SUCCEED.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// マスタ保守(階層波高) の WCF サービス クラスです。
    /// </summary>
    public class K0C0_MstKaisoHasu : Base.KServiceBase, IK0C0_MstKaisoHasu
    {
        #region メソッド

        /// <summary>
        /// 施工主リストを取得します。
        /// </summary>
        /// <param name="sedai_No">世代No</param>
        /// <returns>施工主リスト</returns>
        public IEnumerable<UdtMstKaisoHasu> GetMstKaisoHasuList(int? sedai_No)
        {
            // Declared before the using block so the value is still reachable at returnResponse
            // once dba is disposed.
            IEnumerable<UdtMstKaisoHasu> outputData;

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteKaisoHasuList).Name,  "GetMstKaisoHasuList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstKaisoHasu.svc.cs")) 
            {
                // パラメータをセットします。
                dba.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);

                // 入出力設定(pass引数の入力値、out引数の出力値)
                outputData = dba.ExecProcedure<UdtMstKaisoHasu>();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // データ件数が0件の場合
                    if (outputData.Count() == 0)
                    {                        
                        // FoundNoneをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU.FOUND_NONE);                     
                    }
                    else
                    {
                        // Succeedをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU.SUCCEED);
                    }
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU.ERROR);

                }            
            }

            // This runs after dba is disposed, and outputData is returned even when the status is
            // ERROR; the caller has to check the status first.
            return this.returnResponse(outputData);
        }

        /// <summary>
        /// 施工主を更新します。
        /// </summary>
        /// <param name="mstKaisoHasu">施工主</param>
        public void WriteMstKaisoHasu(IEnumerable<UdtMstKaisoHasu> mstKaisoHasu)
        {

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteKaisoHasu).Name, "WriteMstKaisoHasu", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstKaisoHasu.svc.cs"))
            {

                // パラメータをセットします。
                // 世代No
                int? sedai_No = mstKaisoHasu.First().SEDAI_NO;

                // The procedure receives one SEDAI_NO, taken from the first row; with rows holding
                // 7, 7, 8 it receives 7, since later rows are not compared. An empty or null
                // sequence makes First throw before this call.
                dba.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);
                // 施工主
                dba.SetParam("UdtMstKaisoHasu", System.Data.SqlDbType.Structured, mstKaisoHasu.List2DataTable());

                // 入出力設定(pass引数の入力値、out引数の出力値)
                dba.ExecProcedure();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Succeedをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU.SUCCEED);
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU.ERROR);
                }
            }

            // No rows come back from a write, so success or failure is known only from the status
            // set above.
            this.returnResponse();
        }
        #endregion
    }
}
