/*
 * Reads and writes the 員時準_B工事 master for one property number, BUKEN_NO, through stored
 * procedures. The read passes BUKEN_NO and reports one of three statuses: rows found, zero rows,
 * or failure. The write takes BUKEN_NO from the first row and sends it as a scalar parameter. The
 * full list goes along as a table-valued parameter in the same call.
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
    public class K0C0_MstInjijunB : KServiceBase, IK0C0_MstInjijunB
    {
        #region 員時準マスタ_B工事リスト取得
        
        /// <summary>
        /// 員時準マスタ_B工事リストを取得
        /// </summary>
        /// <returns>員時準マスタ_B工事リスト</returns>
        public IEnumerable<UdtMstInjijunB> GetMstInjijunBList(int? buken_No)
        {
            // Declared outside the using block so the rows outlive the database access and reach
            // returnResponse.
            IEnumerable<UdtMstInjijunB> retParam;

            using (var dataBaseAccess = getDataBaseAccess(typeof(ReadMstMainteInjijunBList).Name, "GetMstInjijunBList"))
            {
                // buken_No is nullable and is passed unchecked; the filter here is a property
                // number, not a generation number as in K0C0_MstInjijun.
                dataBaseAccess.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);

                // The status is chosen in three ways: SUCCESS with zero rows gives SELECT_ZERO,
                // SUCCESS with rows gives READ_SUCCESS, and any other return value gives
                // READ_FAILED.
                retParam = dataBaseAccess.ExecProcedure<UdtMstInjijunB>();

                // 処理成功
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // データが0件
                    if (0 == retParam.Count())
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN_B.SELECT_ZERO);
                    }
                    else
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN_B.READ_SUCCESS);
                    }
                }
                else
                {
                    // ステータスクラスにメッセージをセット
                    setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN_B.READ_FAILED);
                }
            }

            // 戻り値をセットして戻る
            return returnResponse<IEnumerable<UdtMstInjijunB>>(retParam);
        }

        #endregion

        #region 員時準マスタ_B工事登録

        /// <summary>
        /// 員時準マスタ_B工事登録
        /// </summary>
        /// <param name="mstInjijunB">員時準マスタ_B工事</param>
        public void WriteMstInjijunB(IEnumerable<UdtMstInjijunB> mstInjijunB)
        {
            // The Name of WriteMstMainteInjijunB selects the procedure to run.
            using (var dataBaseAccess = getDataBaseAccess(typeof(WriteMstMainteInjijunB).Name, "WriteMstInjijunB"))
            {
                // An empty list makes First() throw InvalidOperationException before the procedure
                // runs. Only the first row's BUKEN_NO is sent as the scalar parameter, so rows
                // with another BUKEN_NO still go in the table under that number.
                int? bukenNo = mstInjijunB.First().BUKEN_NO;
                dataBaseAccess.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                // The whole list, including the first row, is converted to a DataTable for the
                // structured parameter.
                dataBaseAccess.SetParam("UdtMstInjijunB", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstInjijunB>(mstInjijunB));

                dataBaseAccess.ExecProcedure();

                // The write reports with the READ_SUCCESS and READ_FAILED codes of
                // K0C0_MST_INJIJUN_B; any non-SUCCESS value gives READ_FAILED.
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // 員時準マスタ_B工事登録成功
                    setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN_B.READ_SUCCESS);
                }
                else
                {
                    // 員時準マスタ_B工事登録失敗
                    setStatus(ServiceStatusConstant.K0C0_MST_INJIJUN_B.READ_FAILED);
                }
            }
            // Builds the reply for this void method after the status has been set.
            returnResponse();
        }

        #endregion
    }
}
