/*
 * Backs Shiten master maintenance. One method reads the master through a parameterless stored
 * procedure, and one writes the edited list back as a single table-valued parameter built by
 * List2DataTable. Both take their status from the K0A0_MST_SHITEN group and call returnResponse
 * once the data-access object has been disposed.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 支店マスタメンテナンスで扱うサーバーサービスのクラスです。
    /// </summary>
    public class K0A0_MstShiten : KServiceBase, IK0A0_MstShiten
    {
        #region IK0A0_MstShiten メンバー
        
        /// <summary>
        /// 支店マスタ一覧取得を行います。
        /// </summary>
        /// <returns>支店マスタ一覧を取得とスタスコード</returns>
        public IEnumerable<UdtMstShiten> GetMstShitenList()
        {
            IEnumerable<UdtMstShiten> shitenRetList;

            using (var dao = this.getDataBaseAccess
                (typeof(Procedure.ReadMstMainteShitenList).Name, nameof(this.GetMstShitenList)))
            {
                shitenRetList = dao.ExecProcedure<UdtMstShiten>();

                // A success return with zero rows maps to NO_WORKING, and with one or more rows to
                // NORMAL. Any other return value maps to ERROR even if rows were read.
                if (dao.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    if (shitenRetList.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0A0_MST_SHITEN.NO_WORKING);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0A0_MST_SHITEN.NORMAL);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SHITEN.ERROR);
                }    
            }
            return this.returnResponse(shitenRetList);
        }

        /// <summary>
        /// 支店マスタ情報更新を行います。
        /// </summary>
        public void WriteMstShiten(IEnumerable<UdtMstShiten> mstDataList)
        {
            using (var dao = this.getDataBaseAccess(
                typeof(Procedure.WriteMstMainteShiten).Name, nameof(this.WriteMstShiten)))
            {
                // The list is converted to a DataTable so that all rows reach the procedure in one
                // call through a Structured, table-valued parameter.
                dao.SetParam("UdtMstShiten", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(mstDataList));

                // Only the return value is checked after this call, and no result set is read.
                dao.ExecProcedure();
                if (dao.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SHITEN.NORMAL);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0A0_MST_SHITEN.ERROR);
                }
            }
            this.returnResponse();
        }

        #endregion
    }
}
