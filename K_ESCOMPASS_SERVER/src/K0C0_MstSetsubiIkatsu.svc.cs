/*
 * Reads and writes SetsubiIkatsu rows through stored procedures, with one database call per
 * method. Each method opens a database access object named after a procedure constant type and the
 * current method name, binds its parameters, runs the procedure and maps the return value to a
 * K0C0_SETSUBI_IKATSU status. It then hands the result to returnResponse. The two reads differ in
 * procedure and key: one filters by BUKKEN_NO, the other by SEDAI_NO. The write sends the first
 * item's SEDAI_NO along with the whole list, and its summary asks callers to run the SEDAI_NO read
 * first and confirm NORMAL status and non-null data.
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
    /// 設標調整入力サービス
    /// </summary>
    public class K0C0_MstSetsubiIkatsu : KServiceBase, IK0C0_MstSetsubiIkatsu
    {
        /// <summary>
        /// 設備一括ＥＯＳ取得
        /// </summary>
        /// <param name="Buken_No"></param>
        /// <returns></returns>
        public IEnumerable<UdtSetsubiIkatsuB> GetMstSetsubiIkatsuBList(int? Buken_No)
        {
            // Declared outside the using block so it can still be returned after the database
            // access object has been disposed.
            IEnumerable<UdtSetsubiIkatsuB> returnData;

            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(ReadSetsubiIkkatsuList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                db.SetParam("BUKKEN_NO", SqlDbType.Int, Buken_No);

                // ＳＰ～呼び出し
                returnData = db.ExecProcedure<UdtSetsubiIkatsuB>();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // Only a normal procedure return value leads to the row-count check, so an
                    // empty but successful read is told apart from a failed one.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:

                        // An empty result reports COUNT_ZERO instead of NORMAL; for example, zero
                        // rows for a BUKKEN_NO gives COUNT_ZERO, while three rows gives NORMAL.
                        if (returnData.Count() == 0)
                        {
                            // ステータスに件数０を指定
                            this.setStatus(ServiceStatusConstant.K0C0_SETSUBI_IKATSU.COUNT_ZERO);
                        }
                        else
                        {
                            // ステータスに正常を指定
                            this.setStatus(ServiceStatusConstant.K0C0_SETSUBI_IKATSU.NORMAL);
                        }


                        break;

                    // Any other return value is reported as ABNORMAL whatever the row count, and
                    // returnData is still passed to returnResponse below.
                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_SETSUBI_IKATSU.ABNORMAL);
                        break;
                }
            }

            // Every branch of the switch has set a status by this point, inside the using block
            // and before the response is built.
            return returnResponse(returnData);
        }

        /// <summary>
        /// 代表一括調整EOS一覧取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        public IEnumerable<UdtMstSetsubiIkatsu> GetMstSetsubiIkatsuList(int? sedai_No)
        {
            // Same flow as the BUKKEN_NO read, but keyed by SEDAI_NO and typed as
            // UdtMstSetsubiIkatsu, the element type the write method accepts.
            IEnumerable<UdtMstSetsubiIkatsu> returnData;

            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(ReadMstMainteSetsubiIkatsuList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                db.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);

                // ＳＰ～呼び出し
                returnData = db.ExecProcedure<UdtMstSetsubiIkatsu>();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMORL:

                        // A successful read with no rows for the SEDAI_NO gives COUNT_ZERO, and
                        // one or more rows gives NORMAL.
                        if (returnData.Count() == 0)
                        {
                            // ステータスに件数０を指定
                            this.setStatus(ServiceStatusConstant.K0C0_SETSUBI_IKATSU.COUNT_ZERO);
                        }
                        else
                        {
                            // ステータスに正常を指定
                            this.setStatus(ServiceStatusConstant.K0C0_SETSUBI_IKATSU.NORMAL);
                        }


                        break;

                    // Every return value other than NORMORL is reported as ABNORMAL.
                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_SETSUBI_IKATSU.ABNORMAL);
                        break;
                }
            }

            return returnResponse(returnData);
        }

        /// <summary>
        /// 代表一括調整EOS一括情報を登録するものであり
        /// これを呼び出す前に、代表一括調整EOS一括情報読み込みを呼び出し
        /// ステータスがNORMALでること、データセットがnullでないことを確認すること
        /// </summary>
        /// <param name="mstSetsubiIkatsuList"></param>
        public void WriteMstMainteSetsubiIkatsu(IEnumerable<UdtMstSetsubiIkatsu> mstSetsubiIkatsuList)
        {
            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(WriteMstMainteSetsubiIkatsu).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                int? sedai_No = mstSetsubiIkatsuList.First().SEDAI_NO;   // 代表番号
                // First() above throws on an empty or null list, so at least one item is required;
                // only the first item's SEDAI_NO is sent, and the other items' SEDAI_NO values are
                // not compared here.
                db.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                // SqlDbType.Structured passes the DataTable built from the list as a table-valued
                // parameter with one row per item; for example, three items with SEDAI_NO 7 send
                // SEDAI_NO=7 and a three-row table.
                db.SetParam("UdtMstSetsubiIkatsu", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstSetsubiIkatsu>(mstSetsubiIkatsuList));

                // ＳＰ～呼び出し
                db.ExecProcedure();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // A write reports only NORMAL or ABNORMAL, because there is no row count to
                    // check.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:
                        // ステータスに正常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_SETSUBI_IKATSU.NORMAL);

                        break;

                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_SETSUBI_IKATSU.ABNORMAL);
                        break;
                }
            }
            // Called without data, since the method returns nothing; the status set above is the
            // only outcome recorded.
            returnResponse();
            return;
        }

    }
}
