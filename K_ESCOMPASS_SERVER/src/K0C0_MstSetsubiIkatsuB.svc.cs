/*
 * Reads and writes SetsubiIkatsuB detail rows keyed by BUKEN_NO through stored procedures, and
 * reports results as K0C0_MST_SETSUBI_IKATSU_B statuses. Each method opens a database access
 * object named after a procedure constant type and the current method name, binds its parameters,
 * runs the procedure and maps the return value to a status before calling returnResponse. The read
 * returns UdtSetsubiIkatsuB rows, while the write takes UdtMstSetsubiIkatsuB rows and takes its
 * BUKEN_NO from the first item in the list.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 設標調整Ｂ入力サービス
    /// </summary>
    public class K0C0_MstSetsubiIkatsuB : KServiceBase, IK0C0_MstSetsubiIkatsuB
    {
        /// <summary>
        /// 設標調整EOS明細情報を取得
        /// </summary>
        /// <param name="Buken_No"></param>
        /// <returns></returns>
        public IEnumerable<UdtSetsubiIkatsuB> GetMstSetsubiIkatsuBList(int? Buken_No)
        {
            // Declared outside the using block so the result can be returned after the database
            // access object is disposed.
            IEnumerable<UdtSetsubiIkatsuB> returnData;

            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(ReadMstMainteSetsubiIkatsuBList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                db.SetParam("BUKEN_NO", SqlDbType.Int, Buken_No);

                // ＳＰ～呼び出し
                returnData = db.ExecProcedure<UdtSetsubiIkatsuB>();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // A normal return value leads to the row count: zero rows for the BUKEN_NO
                    // gives COUNT_ZERO, and any rows give NORMAL.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:

                        if (returnData.Count() == 0)
                        {
                            // ステータスに件数０を指定
                            this.setStatus(ServiceStatusConstant.K0C0_MST_SETSUBI_IKATSU_B.COUNT_ZERO);
                        }
                        else
                        {
                            // ステータスに正常を指定
                            this.setStatus(ServiceStatusConstant.K0C0_MST_SETSUBI_IKATSU_B.NORMAL);
                        }

                        break;

                    // Every return value other than NORMORL becomes ABNORMAL, and returnData is
                    // still returned.
                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_SETSUBI_IKATSU_B.ABNORMAL);
                        break;
                }
            }

            return returnResponse(returnData);
        }

        /// <summary>
        /// 代表一括調整EOS明細情報を登録する
        /// </summary>
        /// <param name="mstDataList"></param>
        public void WriteMstMainteSetsubiIkatsuB(IEnumerable<UdtMstSetsubiIkatsuB> mstDataList)
        {
            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(WriteMstMainteSetsubiIkatsuB).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定                
                int? buken_no = mstDataList.First().BUKEN_NO;  // 物件番号

                // First() above throws on an empty or null list; only the first item's BUKEN_NO is
                // bound, and the other items' BUKEN_NO values are not checked against it.
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_no);   //物件番号
                // The list is converted to a DataTable and passed as a table-valued parameter, one
                // row per item; for example, two items with BUKEN_NO 12 send BUKEN_NO=12 and a
                // two-row table.
                db.SetParam("UdtMstSetsubiIkatsuB", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstSetsubiIkatsuB>(mstDataList)); // 代表EOS明細情報

                // ＳＰ～呼び出し
                db.ExecProcedure();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // The write has no row count to inspect, so only NORMAL or ABNORMAL is
                    // possible.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:
                        // ステータスに正常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_SETSUBI_IKATSU_B.NORMAL);

                        break;

                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_SETSUBI_IKATSU_B.ABNORMAL);
                        break;
                }
            }
            // Called without data because the method returns nothing.
            returnResponse();
            return;
        }

    }
}
