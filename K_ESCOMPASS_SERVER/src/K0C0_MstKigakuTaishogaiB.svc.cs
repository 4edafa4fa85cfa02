/*
 * Fetches and writes one master table's rows per BUKEN_NO through two stored procedures.
 * GetMstKigakuTaishogaiBList sends BUKEN_NO, which may be null, and sets FOUND_NONE for zero rows,
 * SUCCEED for some rows, and ERROR when the return value is not SUCCESS. WriteMstKigakuTaishogaiB
 * sends the first element's BUKEN_NO plus every element as one structured parameter built by
 * List2DataTable. It sets only SUCCEED or ERROR. In both methods setStatus runs before
 * returnResponse, and dba is disposed by its using block first.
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
    /// マスタ保守(基礎縁座被り(物件))の WCF サービス クラスです。
    /// </summary>
    public class K0C0_MstKigakuTaishogaiB : Base.KServiceBase, IK0C0_MstKigakuTaishogaiB
    {
        #region メソッド

        /// <summary>
        /// 対象外機番リストを取得します。
        /// </summary>
        /// <param name="Buken_No">物件No</param>
        /// <returns>対象外機番リスト</returns>
        public IEnumerable<UdtMstKigakuTaishogaiB> GetMstKigakuTaishogaiBList(int? Buken_No)
        {
            // Declared outside the using block so the rows can still be handed to returnResponse
            // after dba is disposed.
            IEnumerable<UdtMstKigakuTaishogaiB> outputData;

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteKigakuTaishogaiBList).Name,  "GetMstKigakuTaishogaiBList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstKigakuTaishogaiB.svc.cs")) 
            {
                // パラメータをセットします。
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken_No);

                // 入出力設定(pass引数の入力値、out引数の出力値)
                outputData = dba.ExecProcedure<UdtMstKigakuTaishogaiB>();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // データ件数が0件の場合
                    if (outputData.Count() == 0)
                    {                        
                        // FoundNoneをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B.FOUND_NONE);                     
                    }
                    else
                    {
                        // Succeedをステータスにセットし、レスポンスに返します。
                        this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B.SUCCEED);
                    }
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B.ERROR);

                }            
            }

            // The status set above goes with these rows; they are returned even on ERROR, so
            // callers must check the status before using them.
            return this.returnResponse(outputData);
        }

        /// <summary>
        /// 対象外機番を更新します。
        /// </summary>
        /// <param name="mstKigakuTaishogaiBList">対象外機番</param>
        public void WriteMstKigakuTaishogaiB(IEnumerable<UdtMstKigakuTaishogaiB> mstKigakuTaishogaiBList)
        {

            // コンストラクタから(サーバー、DB、名前空間、クラス名、メソッド名、ファイル名)を使用し、DataBaseAccessを生成し、DBアクセス開始
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteKigakuTaishogaiB).Name, "WriteMstKigakuTaishogaiB", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\K0C0_MstKigakuTaishogaiB.svc.cs"))
            {

                // パラメータをセットします。
                // 物件No
                int? Buken_No = mstKigakuTaishogaiBList.First().BUKEN_NO;

                // The procedure gets only the first element's BUKEN_NO; for elements with 5, 5, 11
                // it gets 5, and the rest are not compared. First throws on an empty or null list
                // before this parameter is set.
                dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, Buken_No);
                // 対象外機番
                dba.SetParam("UdtMstKigakuTaishogaiB", System.Data.SqlDbType.Structured, mstKigakuTaishogaiBList.List2DataTable());

                // 入出力設定(pass引数の入力値、out引数の出力値)
                dba.ExecProcedure();

                // エラーの場合の制御
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Succeedをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B.SUCCEED);
                }
                else
                {
                    // Errorをステータスにセットし、レスポンスに返します。
                    this.setStatus(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B.ERROR);
                }
            }

            // Nothing comes back from the write except the status chosen above, which is the
            // caller's only signal of success.
            this.returnResponse();
        }
        #endregion
    }
}
