/*
 * Reads and writes the unit-conversion maintenance list through DataBaseAccess. The read runs one
 * procedure and sets NO_DATA, NORMAL or DB_ERR from the return value and row count. The write
 * sends the edited list as one structured parameter and sets NORMAL or DB_ERR. Both methods set
 * the status before returnResponse, as the other maintenance services do.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    public class K0A0_MstTaniHenkan : KServiceBase, IK0A0_MstTaniHenkan
    {
        /// <summary>
        /// マスタ保守用の単位変換一覧を取得
        /// </summary>
        public IEnumerable<UdtMstTaniHenkan> GetMstTaniHenkanList()
        {
            IEnumerable<UdtMstTaniHenkan> mstTaniHenkanList;
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ReadMstMainteTaniHenkanList).Name))
            {
                // No parameters are set before the call.
                mstTaniHenkanList = dbAccess.ExecProcedure<UdtMstTaniHenkan>();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        // Only NORMAL_END reaches this check. For example, 0 rows gives NO_DATA
                        // and 5 rows give NORMAL.
                        if (mstTaniHenkanList.Count() == 0)
                            setStatus(ServiceStatusConstant.K0A0_MST_TANI_HENKAN.NO_DATA);
                        else
                            setStatus(ServiceStatusConstant.K0A0_MST_TANI_HENKAN.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_MST_TANI_HENKAN.DB_ERR);
                        break;
                }
            }

            return returnResponse(mstTaniHenkanList);
        }

        /// <summary>
        /// マスタ保守画面で編集した単位変換マスタのデータ一覧をTBL_単位変換TEMPに登録
        /// </summary>
        public void WriteMstTaniHenkan(IEnumerable<UdtMstTaniHenkan> mstDataList)
        {
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(WriteMstMainteTaniHenkan).Name))
            {
                // List2DataTable converts the whole edited list, so a single procedure call
                // carries every row.
                dbAccess.SetParam("UdtMstTaniHenkan", SqlDbType.Structured, mstDataList.List2DataTable<UdtMstTaniHenkan>());

                dbAccess.ExecProcedure();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        setStatus(ServiceStatusConstant.K0A0_MST_TANI_HENKAN.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_MST_TANI_HENKAN.DB_ERR);
                        break;
                }
            }

            // The method returns nothing, so the status set above is the only result the caller
            // gets.
            returnResponse();
        }

    }
}
