/*
 * Reads and bulk-writes the Sedai master through stored procedures. Each method opens a
 * data-access object named after one procedure type and after itself, runs the procedure, and
 * turns its return value into a status from a method-specific group. For the read, the row count
 * also feeds into that status. The read passes the master category as an int parameter. The edit
 * sends the whole list as one table-valued parameter.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_ESCOMPASS_SERVER
{
    public class K0A0_MstSedai : Base.KServiceBase, IK0A0_MstSedai
    {
        /// <summary>
        /// 世代マスタ情報取得処理
        /// </summary>
        /// <param name="masterKbn">マスタ区分情報</param>
        public IEnumerable<UdtMstSedai> GetSedaiList(int masterKbn)
        {
            IEnumerable<UdtMstSedai> udtMstSedai;
            using (var dao = this.getDataBaseAccess
                (typeof(Procedure.ReadMstMainteSedaiList).Name, nameof(this.GetSedaiList)))
            {
                
                dao.SetParam("MASTER_KBN", SqlDbType.Int, masterKbn);
                udtMstSedai = dao.ExecProcedure<UdtMstSedai>();

                // A successful call with zero rows is reported as NO_WORKING rather than ERROR: 0
                // rows gives NO_WORKING and 3 rows gives NORMAL. Any non-success return value
                // gives ERROR, whatever rows came back.
                if (dao.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    if (udtMstSedai.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0A0_MST_SEDAI_GET_SEDAI_LIST.NO_WORKING);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0A0_MST_SEDAI_GET_SEDAI_LIST.NORMAL);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SEDAI_GET_SEDAI_LIST.ERROR);
                }
            }

            // The status is set inside the using block, before the access object is disposed. The
            // result list is passed to returnResponse after disposal.
            return this.returnResponse(udtMstSedai);
        }

        /// <summary>
        /// 世代マスタ編集処理(一括更新)
        /// </summary>
        /// <param name="editTargetList">編集対象リスト</param>
        public void EditSedaiMst(IEnumerable<UdtMstSedai> editTargetList)
        {

            using (var dao = this.getDataBaseAccess
                (typeof(Procedure.WriteMstMainteSedai).Name, nameof(this.EditSedaiMst))) 
            {
                dao.SetParam("UdtMstSedai", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(editTargetList));
                // The rows this returns are discarded, and only the procedure's return value
                // decides between NORMAL and ERROR.
                dao.ExecProcedure<UdtMstSedai>();

                if (dao.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SEDAI_EDIT_SEDAI_MST.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SEDAI_EDIT_SEDAI_MST.ERROR);
                }
            }

            this.returnResponse();
        }
    }
}
