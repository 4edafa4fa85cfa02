/*
 * Reads and replaces one master table's rows for a BUKEN_NO through two stored procedures. The
 * read sends BUKEN_NO, which may be null, and returns the typed rows. An empty result is reported
 * as FOUND_NONE, any rows as SUCCEED, and a non-SUCCESS return value as ERROR. The write takes
 * BUKEN_NO from the first row and passes all rows as a table-valued parameter made by
 * List2DataTable. Every path calls setStatus before returnResponse.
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
    /// マスタ保守(階層波高(物件)) の WCF サービス クラスです。
    /// </summary>
    public class K0C0_MstKaisoHasuB : Base.KServiceBase, IK0C0_MstKaisoHasuB
    {
        #region メソッド

        /// <summary>
        /// 施工主リストを取得します。
        /// </summary>
        /// <param name="buken_No">物件No</param>
        /// <returns>施工主リスト</returns>
        public IEnumerable<UdtMstKaisoHasuB> GetMstKaisoHasuBList(int? buken_No)
        {
            // Declared outside the using block so the rows outlive dba and can be passed to
            // returnResponse.
            IEnumerable<UdtMstKaisoHasuB> outputData;

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteKaisoHasuBList).Name,  "GetMstKaisoHasuBList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstKaisoHasuB.svc.cs")) 
            {
                // パラメータをセットします。
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, buken_No);

                // 入出力設定(pass引数の入力値、out引数の出力値)
                outputData = dba.ExecProcedure<UdtMstKaisoHasuB>();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // データ件数が0件の場合
                    if (outputData.Count() == 0)
                    {                        
                        // FoundNoneをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU_B.FOUND_NONE);                     
                    }
                    else
                    {
                        // Succeedをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU_B.SUCCEED);
                    }
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU_B.ERROR);

                }            
            }

            // The rows go back together with whatever status was set, including ERROR, so callers
            // must check the status before using them.
            return this.returnResponse(outputData);
        }

        /// <summary>
        /// 施工主を更新します。
        /// </summary>
        /// <param name="mstKaisoHasuB">施工主</param>
        public void WriteMstKaisoHasuB(IEnumerable<UdtMstKaisoHasuB> mstKaisoHasuB)
        {

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteKaisoHasuB).Name, "WriteMstKaisoHasuB", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstKaisoHasuB.svc.cs"))
            {

                // パラメータをセットします。
                // 物件No
                int? buken_No = mstKaisoHasuB.First().BUKEN_NO;

                // BUKEN_NO is read from the first row only; for rows with 4, 4, 9 the procedure
                // gets 4. First throws on an empty or null sequence, so at least one row must be
                // sent.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, buken_No);
                // 施工主
                dba.SetParam("UdtMstKaisoHasuB", System.Data.SqlDbType.Structured, mstKaisoHasuB.List2DataTable());

                // 入出力設定(pass引数の入力値、out引数の出力値)
                dba.ExecProcedure();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Succeedをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU_B.SUCCEED);
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KAISO_HASU_B.ERROR);
                }
            }

            // A write returns no data, so the status set above is its whole result.
            this.returnResponse();
        }
        #endregion
    }
}
