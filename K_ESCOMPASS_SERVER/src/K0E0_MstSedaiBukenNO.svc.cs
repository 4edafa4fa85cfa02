/*
 * Reads the SEDAI-management detail rows tied to one BUKEN_NO through the
 * ReadMstMainteSedaiNOByBukenNOList procedure, sets DATA_NONE, NORMAL or DB_ERR from the return
 * value and row count, and passes the rows to returnResponse.
 */
using System;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using System.Data;
using System.Linq;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    public class K0E0_MstSedaiBukenNO : KServiceBase, IK0E0_MstSedaiBukenNO
    {
        /// <summary>
        /// マスタメンテナンスー積算年度管理に紐付く積算年度・物件名・物件NO情報を取得
        /// </summary>
        public IEnumerable<UdtMstSedaiKanriDetail> GetMstSedaiKanriDetailList(int buken_No)
        {
            IEnumerable<UdtMstSedaiKanriDetail> mstSedaiKanriDetailList;

            // buken_No is a non-nullable int, unlike the int? taken by GetMstRomuTankaBList, so a
            // concrete value is always sent.
            using (var dbAccess = this.getDataBaseAccess(typeof(ReadMstMainteSedaiNOByBukenNOList).Name))
            {
                // プロシージャにパラメータを渡す
                dbAccess.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);
                mstSedaiKanriDetailList = dbAccess.ExecProcedure<UdtMstSedaiKanriDetail>();

                // Statuses come from the K0B0_MST_SEDAI_KANRI group: under Normal an empty result
                // gives DATA_NONE and any rows give NORMAL, and any non-Normal return value gives
                // DB_ERR while the list is still returned.
                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        if (mstSedaiKanriDetailList.Count() == 0) { this.setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.DATA_NONE); }
                        else { this.setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.NORMAL); }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.DB_ERR);
                        break;
                }
            }

            return this.returnResponse(mstSedaiKanriDetailList);
        }
    }
}
