/*
 * Reads and writes one set of master rows through stored procedures, keyed by a SEDAI_NO value.
 * Both methods open their own DataBaseAccess from the base class's getDataBaseAccess, which is
 * given the Name of a procedure type. Each method sets parameters, runs the procedure and turns
 * dba.ReturnValue into a status with setStatus. Only then does it call returnResponse, so
 * setStatus must always come first. The read can report FOUND_NONE, SUCCEED or ERROR; the write
 * reports only SUCCEED or ERROR.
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
    /// マスタ保守(施工主) の WCF サービス クラスです。
    /// </summary>
    public class K0C0_MstIshikiShuyaku : Base.KServiceBase, IK0C0_MstIshikiShuyaku
    {
        #region メソッド

        /// <summary>
        /// 施工主リストを取得します。
        /// </summary>
        /// <param name="sedai_No">世代No</param>
        /// <returns>施工主リスト</returns>
        public IEnumerable<UdtMstIshikiShuyaku> GetMstIshikiShuyakuList(int? sedai_No)
        {
            // Declared outside the using block so the rows are still in scope for returnResponse
            // after dba has been disposed.
            IEnumerable<UdtMstIshikiShuyaku> outputData;

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteIshikiShuyakuList).Name,  "GetMstIshikiShuyakuList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstIshikiShuyaku.svc.cs")) 
            {
                // パラメータをセットします。
                dba.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);

                // 入出力設定(pass引数の入力値、out引数の出力値)
                outputData = dba.ExecProcedure<UdtMstIshikiShuyaku>();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // データ件数が0件の場合
                    if (outputData.Count() == 0)
                    {                        
                        // FoundNoneをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU.FOUND_NONE);                     
                    }
                    else
                    {
                        // Succeedをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU.SUCCEED);
                    }
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU.ERROR);

                }            
            }

            // The rows are passed back whatever status was set, so on ERROR the caller still gets
            // whatever ExecProcedure produced and must check the status first.
            return this.returnResponse(outputData);
        }

        /// <summary>
        /// 施工主を更新します。
        /// </summary>
        /// <param name="mstIshikiShuyaku">施工主</param>
        public void WriteMstIshikiShuyaku(IEnumerable<UdtMstIshikiShuyaku> mstIshikiShuyaku)
        {

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteIshikiShuyaku).Name, "WriteMstIshikiShuyaku", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstIshikiShuyaku.svc.cs"))
            {

                // パラメータをセットします。
                // 世代No
                int? sedai_No = mstIshikiShuyaku.First().SEDAI_NO;
                // Only the first row's SEDAI_NO is sent; for rows carrying 3, 3, 5 the parameter
                // is 3, because later rows are not compared here. An empty or null sequence makes
                // First throw before any parameter is set, and dba is still disposed by the using
                // block.
                dba.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);
                // 施工主
                dba.SetParam("UdtMstIshikiShuyaku", System.Data.SqlDbType.Structured, mstIshikiShuyaku.List2DataTable());               

                // 入出力設定(pass引数の入力値、out引数の出力値)
                dba.ExecProcedure();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Succeedをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU.SUCCEED);
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU.ERROR);
                }
            }

            // There is no payload to return, so only the status set above tells the caller whether
            // the table-valued write succeeded.
            this.returnResponse();
        }
        #endregion
    }
}
