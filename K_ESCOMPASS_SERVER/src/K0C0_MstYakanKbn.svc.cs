/*
 * Reads and writes YakanKbn rows through stored procedures, and reports outcomes as
 * K0C0_MST_YAKAN_KBN statuses. Each method opens a database access object named after a procedure
 * constant type and the current method name, binds its key, runs the procedure and maps the return
 * value to a status before calling returnResponse. One read is keyed by BUKKEN_NO and returns
 * UdtYakanKbnB rows. The other read is keyed by SEDAI_NO and returns UdtMstYakanKbn rows, the type
 * the write accepts. The write sends the first item's SEDAI_NO with the whole list, and its
 * summary asks for the SEDAI_NO read to be run and checked first.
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
    /// 夜間区分入力サービス
    /// </summary>
    public class K0C0_MstYakanKbn : KServiceBase, IK0C0_MstYakanKbn
    {
        /// <summary>
        /// 夜間区分情報取得      
        /// </summary>        
        /// <returns></returns>
        public IEnumerable<UdtYakanKbnB> GetYakanKubunList(int? bukenNo)
        {
            // Declared outside the using block so the result can be returned after the database
            // access object is disposed.
            IEnumerable<UdtYakanKbnB> returnData;

            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(ReadYakanKubunList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                db.SetParam("BUKKEN_NO", SqlDbType.Int, bukenNo);

                // ＳＰ～呼び出し
                returnData = db.ExecProcedure<UdtYakanKbnB>();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // Unlike the other reads, this one does not count rows: an empty but
                    // successful result still reports NORMAL, never COUNT_ZERO.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:
                        // ステータスに正常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN.NORMAL);

                        break;

                    // Every return value other than NORMORL gives ABNORMAL.
                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN.ABNORMAL);
                        break;
                }
            }

            return returnResponse(returnData);
        }

        /// <summary>
        /// 代表夜間区分情報取得
        /// </summary>
        /// <param name="sedai_No"></param>
        /// <returns></returns>
        public IEnumerable<UdtMstYakanKbn> GetMstYakanKbnList(int? sedai_No)
        {
            // Same flow as the BUKKEN_NO read, but keyed by SEDAI_NO and including the row-count
            // check.
            IEnumerable<UdtMstYakanKbn> returnData;

            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(ReadMstMainteYakanKbnList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                db.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);

                // ＳＰ～呼び出し
                returnData = db.ExecProcedure<UdtMstYakanKbn>();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMORL:

                        // For example, zero rows for the SEDAI_NO gives COUNT_ZERO, while five
                        // rows gives NORMAL.
                        if (returnData.Count() == 0)
                        {
                            // ステータスに件数０を指定
                            this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN.COUNT_ZERO);
                        }
                        else
                        {
                            // ステータスに正常を指定
                            this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN.NORMAL);
                        }


                        break;

                    // Any other return value is reported as ABNORMAL, and returnData is still
                    // passed on below.
                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN.ABNORMAL);
                        break;
                }
            }

            return returnResponse(returnData);
        }

        /// <summary>
        /// 代表夜間区分情報を登録するものであり
        /// これを呼び出す前に、代表夜間区分情報読み込みを呼び出し
        /// ステータスがNORMALでること、データセットがnullでないことを確認すること
        /// </summary>
        /// <param name="mstYakanKbnList"></param>
        public void WriteMstYakanKbn(IEnumerable<UdtMstYakanKbn> mstYakanKbnList)
        {
            // データベースアクセス作成
            using (var db = this.getDataBaseAccess(typeof(WriteMstMainteYakanKbn).Name, MethodBase.GetCurrentMethod().Name))
            {
                // 引数設定
                int? sedai_No = mstYakanKbnList.First().SEDAI_NO;  // 代表番号
                // First() above throws on an empty or null list, so at least one item is needed;
                // only the first item's SEDAI_NO is bound, and differing SEDAI_NO values in later
                // items are not detected here.
                db.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                // The list becomes a DataTable sent as a table-valued parameter, one row per item;
                // for example, two items with SEDAI_NO 4 send SEDAI_NO=4 and a two-row table.
                db.SetParam("UdtMstYakanKbn", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstYakanKbn>(mstYakanKbnList));

                // ＳＰ～呼び出し
                db.ExecProcedure();

                // ステータス設定
                switch (db.ReturnValue)
                {
                    // A write reports only NORMAL or ABNORMAL, as there is no row count.
                    case SqlServerConstant.RETURN_VALUE.NORMORL:
                        // ステータスに正常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN.NORMAL);

                        break;

                    default:
                        // ステータスに異常を指定
                        this.setStatus(ServiceStatusConstant.K0C0_MST_YAKAN_KBN.ABNORMAL);
                        break;
                }
            }
            // Called without data, since the method returns nothing.
            returnResponse();
            return;
        }
    }
}
