/*
 * Backs Seko master maintenance with three stored-procedure calls that share one status group,
 * K0A0_MST_SEKO. GetSekoList filters by BukenNo, ShumokuCD and KamokuCD taken from a
 * WsKamokuMasterKey. GetMstSekoList reads the master with no parameters. WriteMstSeko sends the
 * edited list as one table-valued parameter. Each method opens its data-access object with the
 * procedure type's name and its own method name, then sets a status from the procedure's return
 * value. For the reads, whether any row came back also counts. Each method calls returnResponse
 * once the object has been disposed.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 工種マスタメンテナンスで扱うサーバーサービスのクラスです。
    /// </summary>
    public class K0A0_MstSeko : KServiceBase, IK0A0_MstSeko
    {
        #region IK0A0_MstSeko メンバー

        /// <summary>
        /// 工種一覧取得を行います。
        /// </summary>
        public IEnumerable<UdtReadSekoListRet> GetSekoList(WsKamokuMasterKey masterKey)
        {
            IEnumerable<UdtReadSekoListRet> sekoListRet;
            using (var dao = this.getDataBaseAccess
                (typeof(Procedure.ReadSekoList).Name, nameof(this.GetSekoList)))
            {
                // masterKey is dereferenced directly, so a null key throws before the procedure
                // runs. The two code fields are sent as fixed-length Char parameters.
                dao.SetParam("BUKEN_NO", SqlDbType.Int, masterKey.BukenNo);
                dao.SetParam("SHUMOKU_CD", SqlDbType.Char, masterKey.ShumokuCD);
                dao.SetParam("KAMOKU_CD", SqlDbType.Char, masterKey.KamokuCD);
                sekoListRet = dao.ExecProcedure<UdtReadSekoListRet>();

                if (dao.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Success with no rows yields NO_WORKING, which lets a caller tell an empty
                    // result apart from a failed call, which yields ERROR.
                    if (sekoListRet.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0A0_MST_SEKO.NO_WORKING);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0A0_MST_SEKO.NORMAL);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SEKO.ERROR);
                }
            }
            return this.returnResponse(sekoListRet);
        }

        /// <summary>
        /// 工種マスタ一覧取得を行います。
        /// </summary>
        /// <returns>工種マスタ一覧を取得</returns>
        public IEnumerable<UdtMstSeko> GetMstSekoList()
        {
            IEnumerable<UdtMstSeko> sekoRet;

            using (var dao = this.getDataBaseAccess
                (typeof(Procedure.ReadMstMainteSekoList).Name, nameof(this.GetMstSekoList)))
            {
                // No parameters are set, so whatever the procedure returns on its own is the whole
                // result.
                sekoRet = dao.ExecProcedure<UdtMstSeko>();

                if (dao.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    if (sekoRet.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0A0_MST_SEKO.NO_WORKING);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0A0_MST_SEKO.NORMAL);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SEKO.ERROR);
                }
            }
            return this.returnResponse(sekoRet);
        }

        /// <summary>
        /// 工種マスタ情報更新を行います。
        /// </summary>
        public void WriteMstSeko(IEnumerable<UdtMstSeko> mstDataList)
        {
            using (var dao = this.getDataBaseAccess(
                typeof(Procedure.WriteMstMainteSeko).Name, nameof(this.WriteMstSeko)))
            {
                dao.SetParam("UdtMstSeko", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(mstDataList));

                // Unlike the reads, this uses the non-generic ExecProcedure and keeps no rows, so
                // the return value alone sets NORMAL or ERROR. Because the status group is shared
                // with both reads, read and write outcomes surface through the same status
                // constants.
                dao.ExecProcedure();
                if (dao.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SEKO.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SEKO.ERROR);
                }
            }
            this.returnResponse();
        }

        #endregion
    }
}
