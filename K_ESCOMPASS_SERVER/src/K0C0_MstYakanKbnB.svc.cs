/*
 * Reads and writes YakanKbnB rows keyed by BUKEN_NO through stored procedures, and reports each
 * outcome as a K0C0_MST_YAKAN_KBN_B status. Each method opens a database access object named after
 * a procedure constant type and the current method name, binds parameters, runs the procedure and
 * maps its return value to a status before returnResponse. Both methods use UdtMstYakanKbnB, so
 * rows from the read have the shape the write accepts.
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
    /// 夜間区分Ｂ入力サービス
    /// </summary>
    public class K0C0_MstYakanKbnB : KServiceBase, IK0C0_MstYakanKbnB
    {
        /// <summary>
        /// 代表夜間区分明細情報取得
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        public IEnumerable<UdtMstYakanKbnB> GetMstYakanKbnBList(int? buken_No)
        {
            // Declared outside the using block so it can be returned after the database access
            // object is disposed.
            IEnumerable<UdtMstYakanKbnB> returnData;

            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(ReadMstMainteYakanKbnBList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);

                // ＳＰ～呼び出し
                returnData = db.ExecProcedure<UdtMstYakanKbnB>();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // A normal return value leads to counting rows: none for the BUKEN_NO gives
                    // COUNT_ZERO, and any rows give NORMAL.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:

                        if (returnData.Count() == 0)
                        {
                            // ステータスに件数０を指定
                            this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B.COUNT_ZERO);
                        }
                        else
                        {
                            // ステータスに正常を指定
                            this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B.NORMAL);
                        }

                        break;

                    // Any return value other than NORMORL is reported as ABNORMAL, and returnData
                    // is still returned.
                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B.ABNORMAL);
                        break;
                }
            }

            return returnResponse(returnData);
        }

        /// <summary>
        /// 代表夜間Ｂ情報の登録
        /// </summary>
        /// <param name="mstYakanKbnBList"></param>
        public void WriteMstYakanKbnB(IEnumerable<UdtMstYakanKbnB> mstYakanKbnBList)
        {
            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(WriteMstMainteYakanKbnB).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                int? buken_no = mstYakanKbnBList.First().BUKEN_NO;  // 物件番号               
                // First() above throws on an empty or null list; only the first item's BUKEN_NO is
                // bound, and the other items' values are not checked against it.
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_no);   //物件番号
                // List2DataTable turns the list into a table-valued parameter, one row per item;
                // for example, three items with BUKEN_NO 9 send BUKEN_NO=9 and a three-row table.
                db.SetParam("UdtMstYakanKbnB", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstYakanKbnB>(mstYakanKbnBList)); // 代表夜間区分Ｂ情報

                // ＳＰ～呼び出し
                db.ExecProcedure();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // The write has no row count, so it reports only NORMAL or ABNORMAL.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:
                        // ステータスに正常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B.NORMAL);

                        break;

                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B.ABNORMAL);
                        break;
                }
            }
            // Called with no data, because the method returns nothing.
            returnResponse();
            return;
        }
    }
}
