/*
 * Reads and writes the 員時準 master for one generation number through stored procedures. The read
 * passes SEDAI_NO and reports one of three statuses: rows found, zero rows, or failure. The write
 * takes SEDAI_NO from the first row and sends it as a scalar parameter. The full list goes along
 * as a table-valued parameter in the same procedure call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    public class K0C0_MstInjijun : KServiceBase, IK0C0_MstInjijun
    {
        #region 員時準マスタリスト取得

        /// <summary>
        /// 員時準マスタリストを取得
        /// </summary>
        /// <returns>員時準マスタリスト</returns>
        public IEnumerable<UdtMstInjijun> GetMstInjijunList(int? sedai_No)
        {
            // Declared outside the using block so the rows are still available to returnResponse
            // after disposal.
            IEnumerable<UdtMstInjijun> retParam;

            using (var dataBaseAccess = getDataBaseAccess(typeof(ReadMstMainteInjijunList).Name, "GetMstInjijunList"))
            {
                // sedai_No is nullable and is passed unchecked.
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);

                // The status is chosen in three ways: SUCCESS with zero rows gives SELECT_ZERO,
                // SUCCESS with rows gives READ_SUCCESS, and any other return value gives
                // READ_FAILED.
                retParam = dataBaseAccess.ExecProcedure<UdtMstInjijun>();

                // 処理成功
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // データが0件
                    if (0 == retParam.Count())
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN.SELECT_ZERO);
                    }
                    else
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN.READ_SUCCESS);
                    }
                }
                else
                {
                    // ステータスクラスにメッセージをセット
                    setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN.READ_FAILED);
                }
            }

            // 戻り値をセットして戻る
            return returnResponse<IEnumerable<UdtMstInjijun>>(retParam);
        }

        #endregion

        #region 員時準マスタ登録

        /// <summary>
        /// 員時準マスタ登録
        /// </summary>
        /// <param name="mstInjijun">員時準マスタ</param>
        public void WriteMstInjijun(IEnumerable<UdtMstInjijun> mstInjijun)
        {
            // The Name of WriteMstMainteInjijun selects the procedure to run.
            using (var dataBaseAccess = getDataBaseAccess(typeof(WriteMstMainteInjijun).Name, "WriteMstInjijun"))
            {
                // An empty list makes First() throw InvalidOperationException before any procedure
                // call. Only the first row's SEDAI_NO becomes the scalar parameter, so every row
                // is sent under that one number.
                int? sedai_No = mstInjijun.First().SEDAI_NO;
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                // All rows, including the first, are converted to a DataTable and sent as the
                // structured parameter.
                dataBaseAccess.SetParam("UdtMstInjijun", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstInjijun>(mstInjijun));

                dataBaseAccess.ExecProcedure();

                // The write reports with the READ_SUCCESS and READ_FAILED codes of
                // K0C0_MST_INJIJUN; any non-SUCCESS value gives READ_FAILED.
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // 員時準マスタ登録成功
                    setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN.READ_SUCCESS);
                }
                else
                {
                    // 員時準マスタ登録失敗
                    setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN.READ_FAILED);
                }
            }
            // Builds the reply for this void method.
            returnResponse();
        }

        #endregion
    }
}
