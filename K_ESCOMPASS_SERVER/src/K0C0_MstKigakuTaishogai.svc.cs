/*
 * Serves one master table keyed by SEDAI_NO with a read and a bulk write, each backed by a stored
 * procedure. Each method builds a DataBaseAccess through the base class from a procedure type's
 * Name and sets its parameters. It then runs the procedure and converts dba.ReturnValue into a
 * status with setStatus. returnResponse is called only after the using block ends. The read can
 * report FOUND_NONE, SUCCEED or ERROR, while the write reports only SUCCEED or ERROR.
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
    /// マスタ保守(基礎縁座被り) の WCF サービス クラスです。
    /// </summary>
    public class K0C0_MstKigakuTaishogai : Base.KServiceBase, IK0C0_MstKigakuTaishogai
    {
        #region メソッド

        /// <summary>
        /// 施工主リストを取得します。
        /// </summary>
        /// <param name="sedai_No">世代No</param>
        /// <returns>施工主リスト</returns>
        public IEnumerable<UdtMstKigakuTaishogai> GetMstKigakuTaishogaiList(int? sedai_No)
        {
            // Kept in method scope so the result remains usable by returnResponse after dba has
            // been disposed.
            IEnumerable<UdtMstKigakuTaishogai> outputData;

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteKigakuTaishogaiList).Name,  "GetMstKigakuTaishogaiList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstKigakuTaishogai.svc.cs")) 
            {
                // パラメータをセットします。
                dba.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);

                // 入出力設定(pass引数の入力値、out引数の出力値)
                outputData = dba.ExecProcedure<UdtMstKigakuTaishogai>();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // データ件数が0件の場合
                    if (outputData.Count() == 0)
                    {                        
                        // FoundNoneをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI.FOUND_NONE);                     
                    }
                    else
                    {
                        // Succeedをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI.SUCCEED);
                    }
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI.ERROR);

                }            
            }

            // outputData is returned whatever the status, so an ERROR response may still carry
            // rows, and the caller must check the status before using them.
            return this.returnResponse(outputData);
        }

        /// <summary>
        /// 施工主を更新します。
        /// </summary>
        /// <param name="mstKigakuTaishogaiList">施工主</param>
        public void WriteMstKigakuTaishogai(IEnumerable<UdtMstKigakuTaishogai> mstKigakuTaishogaiList)
        {

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteKigakuTaishogai).Name, "WriteMstKigakuTaishogai", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstKigakuTaishogai.svc.cs"))
            {

                // パラメータをセットします。
                // 世代No
                int? sedai_No = mstKigakuTaishogaiList.First().SEDAI_NO;

                // SEDAI_NO is taken from the first list element alone; elements with 2, 2, 6 send
                // 2, because the others are not compared. An empty or null list makes First throw
                // before any parameter is set.
                dba.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);
                // 施工主リスト
                dba.SetParam("UdtMstKigakuTaishogai", System.Data.SqlDbType.Structured, mstKigakuTaishogaiList.List2DataTable());

                // 入出力設定(pass引数の入力値、out引数の出力値)
                dba.ExecProcedure();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Succeedをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI.SUCCEED);
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI.ERROR);
                }
            }

            // A write has nothing to return beyond the SUCCEED or ERROR status set above.
            this.returnResponse();
        }
        #endregion
    }
}
