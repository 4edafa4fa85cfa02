/*
 * Reads and writes the 外部部材変換 master for one generation number through stored procedures. The read
 * passes SEDAI_NO and reports one of three statuses: rows found, zero rows, or failure. The write
 * takes the generation number from the first row of the list and sends it as a scalar parameter.
 * The whole list then goes along as a table-valued parameter in the same call.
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
    public class K0C0_MstGaibuBuzaiHenkan : KServiceBase, IK0C0_MstGaibuBuzaiHenkan
    {
        #region 外部部材変換リスト取得

        /// <summary>
        /// 外部部材変換リスト取得
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>外部部材変換リスト</returns>
        public IEnumerable<UdtMstGaibuBuzaiHenkan> GetMstGaibuBuzaiHenkanList(int? sedai_No)
        {
            // Declared outside the using block so the rows remain available to returnResponse
            // after disposal.
            IEnumerable<UdtMstGaibuBuzaiHenkan> retParam;

            using (var dataBaseAccess = getDataBaseAccess(typeof(ReadMstMainteGaibuBuzaiHenkanList).Name, "GetMstGaibuBuzaiHenkanList"))
            {
                // sedai_No is nullable and is passed as it is; this method does not check it.
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);

                // The status is chosen in three ways: SUCCESS with zero rows gives SELECT_ZERO,
                // SUCCESS with rows gives READ_SUCCESS, and anything else gives READ_FAILED.
                retParam = dataBaseAccess.ExecProcedure<UdtMstGaibuBuzaiHenkan>();
                
                // 処理成功
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // データが0件
                    if (0 == retParam.Count())
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN.SELECT_ZERO);
                    }
                    else
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN.READ_SUCCESS);
                    }
                }
                else
                {
                    // ステータスクラスにメッセージをセット
                    setStatus(ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN.READ_FAILED);
                }
            }

            // 戻り値をセットして戻る
            return returnResponse<IEnumerable<UdtMstGaibuBuzaiHenkan>>(retParam);
        }

        #endregion

        #region 外部部材変換登録

        /// <summary>
        /// 外部部材変換登録
        /// </summary>
        /// <param name="mstGaibuBuzaiHenkanList">外部部材変換リスト</param>
        public void WriteMstGaibuBuzaiHenkan(IEnumerable<UdtMstGaibuBuzaiHenkan> mstGaibuBuzaiHenkanList)
        {
            // The Name of WriteMstMainteGaibuBuzaiHenkan selects the procedure to run.
            using (var dataBaseAccess = getDataBaseAccess(typeof(WriteMstMainteGaibuBuzaiHenkan).Name, "WriteMstGaibuBuzaiHenkan"))
            {
                // The list must be non-empty, because First() throws InvalidOperationException on
                // an empty sequence before any procedure call. Only the first row's SEDAI_NO is
                // sent, so a row with a different SEDAI_NO still travels in the table under the
                // first row's number.
                int? sedai_No = mstGaibuBuzaiHenkanList.First().SEDAI_NO;
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                // Every row, including the first, goes in the table-valued parameter alongside the
                // scalar SEDAI_NO.
                dataBaseAccess.SetParam("UdtMstGaibuBuzaiHenkan", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstGaibuBuzaiHenkan>(mstGaibuBuzaiHenkanList));

                dataBaseAccess.ExecProcedure();

                // Success and failure use the READ_SUCCESS and READ_FAILED codes of
                // K0C0_MST_GAIBU_BUZAI_HENKAN.
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // 外部部材変換登録成功
                    setStatus(ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN.READ_SUCCESS);
                }
                else
                {
                    // 外部部材変換登録失敗
                    setStatus(ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN.READ_FAILED);
                }
            }
            // Builds the reply for this void method.
            returnResponse();
        }
        #endregion

    }
}
