/*
 * Reads and writes TeiKakeritsuB rows keyed by BUKEN_NO through stored procedures, and reports
 * each outcome as a K0C0_MST_TEI_KAKERITSU_B status. Both methods open a database access object
 * named after a procedure constant type and the current method name, bind parameters and run the
 * procedure. They then map its return value to a status before returnResponse. The read and the
 * write use the same element type, UdtMstTeiKakeritsuB, so rows returned by the read can be passed
 * back to the write.
 */
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System.Data;
using System;
using System.Linq;
using System.Reflection;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 定荷掛率Ｂ入力サービス
    /// </summary>
    public class K0C0_MstTeiKakeritsuB : KServiceBase, IK0C0_MstTeiKakeritsuB
    {
        /// <summary>
        /// 定荷掛明細情報取得
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        public IEnumerable<UdtMstTeiKakeritsuB> GetTeiKakeritsuBList(int? buken_No)
        {
            // Declared outside the using block so it can be returned once the database access
            // object has been disposed.
            IEnumerable<UdtMstTeiKakeritsuB> returnData;

            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(ReadMstMainteTeiKakeritsuBList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);

                // ＳＰ～呼び出し
                returnData = db.ExecProcedure<UdtMstTeiKakeritsuB>();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // On a normal return value the rows are counted: zero rows for the BUKEN_NO
                    // gives COUNT_ZERO, and one or more give NORMAL.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:

                        if (returnData.Count() == 0)
                        {
                            // ステータスに件数０を指定
                            this.setStatus(ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B.COUNT_ZERO);
                        }
                        else
                        {
                            // ステータスに正常を指定
                            this.setStatus(ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B.NORMAL);
                        }

                        break;

                    // Any other return value is reported as ABNORMAL, and the result is still
                    // handed to returnResponse.
                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B.ABNORMAL);
                        break;
                }
            }

            return returnResponse(returnData);
        }

        /// <summary>
        /// 代表定荷掛率Ｂ情報の登録
        /// </summary>
        /// <param name="mstDataBList"></param>
        public void WriteMstTeiKakeritsuB(IEnumerable<UdtMstTeiKakeritsuB> mstDataBList)
        {
            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(WriteMstMainteTeiKakeritsuB).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                int? buken_no = mstDataBList.First().BUKEN_NO;  // 物件番号               
                // First() above throws on an empty or null list; only the first item's BUKEN_NO is
                // sent, and the rest are not compared with it.
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_no);   //物件番号
                // The whole list goes as a table-valued parameter built by List2DataTable, one row
                // per item; for example, four items with BUKEN_NO 3 send BUKEN_NO=3 plus a
                // four-row table.
                db.SetParam("UdtMstTeiKakeritsuB", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstTeiKakeritsuB>(mstDataBList)); // 代表定荷掛率Ｂ情報

                // ＳＰ～呼び出し
                db.ExecProcedure();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // A write has no rows to count, so its status is only NORMAL or ABNORMAL.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:
                        // ステータスに正常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B.NORMAL);

                        break;

                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B.ABNORMAL);
                        break;
                }
            }
            // Called with no data, since the write returns nothing to the caller.
            returnResponse();
            return;
        }
    }
}
