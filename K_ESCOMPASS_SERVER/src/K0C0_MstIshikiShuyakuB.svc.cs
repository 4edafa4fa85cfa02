/*
 * Fetches and saves one master table's rows per BUKEN_NO through a pair of stored procedures. The
 * read passes BUKEN_NO, possibly null, and maps the procedure's return value and the row count to
 * FOUND_NONE, SUCCEED or ERROR. The write takes the BUKEN_NO of the first incoming row and sends
 * all rows as one structured, table-valued parameter built by List2DataTable. In both methods the
 * status is set with setStatus before returnResponse is called. Each call opens its own
 * DataBaseAccess and disposes it in a using block.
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
    /// マスタ保守(施工主(物件)) の WCF サービス クラスです。
    /// </summary>
    public class K0C0_MstIshikiShuyakuB : Base.KServiceBase, IK0C0_MstIshikiShuyakuB
    {
        #region メソッド

        /// <summary>
        /// 施工主リストを取得します。
        /// </summary>
        /// <param name="buken_No">物件No</param>
        /// <returns>施工主リスト</returns>
        public IEnumerable<UdtMstIshikiShuyakuB> GetMstIshikiShuyakuBList(int? buken_No)
        {
            // Kept outside the using block so it survives the disposal of dba and can be handed to
            // returnResponse.
            IEnumerable<UdtMstIshikiShuyakuB> outputData;

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteIshikiShuyakuBList).Name,  "GetMstIshikiShuyakuBList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstIshikiShuyakuB.svc.cs")) 
            {
                // パラメータをセットします。
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, buken_No);

                // 入出力設定(pass引数の入力値、out引数の出力値)
                outputData = dba.ExecProcedure<UdtMstIshikiShuyakuB>();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // データ件数が0件の場合
                    if (outputData.Count() == 0)
                    {                        
                        // FoundNoneをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU_B.FOUND_NONE);                     
                    }
                    else
                    {
                        // Succeedをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU_B.SUCCEED);
                    }
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU_B.ERROR);

                }            
            }

            // The status chosen above travels with this response; the rows are returned even when
            // the status is ERROR, so callers must read the status before trusting them.
            return this.returnResponse(outputData);
        }

        /// <summary>
        /// 施工主を更新します。
        /// </summary>
        /// <param name="mstIshikiShuyakuB">施工主</param>
        public void WriteMstIshikiShuyakuB(IEnumerable<UdtMstIshikiShuyakuB> mstIshikiShuyakuB)
        {

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteIshikiShuyakuB).Name, "WriteMstIshikiShuyakuB", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstIshikiShuyakuB.svc.cs"))
            {

                // パラメータをセットします。
                // 物件No
                int? Buken_No = mstIshikiShuyakuB.First().BUKEN_NO;

                // BUKEN_NO comes from the first row alone; rows with 10, 10, 12 send 10, and the
                // other rows' values are not checked here. If the sequence is empty or null, First
                // throws before this parameter is set.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken_No);
                // 施工主(物件)
                dba.SetParam("UdtMstIshikiShuyakuB", System.Data.SqlDbType.Structured, mstIshikiShuyakuB.List2DataTable());

                // 入出力設定(pass引数の入力値、out引数の出力値)
                dba.ExecProcedure();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Succeedをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU_B.SUCCEED);
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU_B.ERROR);
                }
            }

            // A void write has no data to return, so the SUCCEED or ERROR status is the only
            // result the caller sees.
            this.returnResponse();
        }
        #endregion
    }
}
