/*
 * Imports external unit price master data: one method looks up cities by price category and name,
 * and two others write whole collections of prices or price classifications. Each method runs one
 * stored procedure and records SUCCESS or ERROR for its operation from the return value. It then
 * responds through returnResponse while the database access is still open.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.Generic;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 外部単価マスタ取込を実装します。
    /// </summary>
    [System.ServiceModel.ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public partial class D090_GaibuTankaMasterImport : KServiceBase, ID090_GaibuTankaMasterImport
    {
#pragma warning disable ERP0032 // Close or dispose before scope ends
        /// <summary>
        /// 単価区分から都市を取得します。
        /// </summary>
        public IEnumerable<UdtMstGaibuTankaToshi> GetToshiCd(UdtMstGaibuTankaToshi toshi)
        {
            using (var access = this.getDataBaseAccess(typeof(SearchMstMainteGaibuTankaToshiName).Name))
            {
                // The price category and the city name both come from the same object and are
                // passed as int and nvarchar parameters.
                access.SetParam("GAIBU_TANKA_KBN", System.Data.SqlDbType.Int, toshi.GAIBU_TANKA_KBN);
                access.SetParam("TOSHI_NM", System.Data.SqlDbType.NVarChar, toshi.TOSHI_NM);

                IEnumerable<UdtMstGaibuTankaToshi> result = access.ExecProcedure<UdtMstGaibuTankaToshi>();

                // On any return value other than SUCCESS, the rows read are dropped and null is
                // sent with ERROR status.
                if (access.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(ServiceStatusConstant.D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD.SUCCESS);
                    return this.returnResponse(result);
                }

                this.setStatus(ServiceStatusConstant.D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD.ERROR);
                return this.returnResponse((IEnumerable<UdtMstGaibuTankaToshi>)null);
            }
        }

        /// <summary>
        /// 外部単価マスタを登録します。
        /// </summary>
        /// <param name="importedMstGaibuTanka">外部単価</param>
        public void WriteMstGaibuTanka(IEnumerable<UdtMstGaibuTanka> importedMstGaibuTanka)
        {
            using (var access = this.getDataBaseAccess(typeof(WriteMstMainteGaibuTankaTorikomi).Name))
            {
                // The whole imported collection becomes one table-valued parameter, so all rows
                // reach the database in a single procedure call.
                access.SetParam("UdtMstGaibuTanka", System.Data.SqlDbType.Structured, importedMstGaibuTanka.List2DataTable());
                access.ExecProcedure();

                if (access.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(ServiceStatusConstant.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA.SUCCESS);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA.ERROR);
                }
                // The method returns void, so the status set just above is its only sign of the
                // outcome.
                this.returnResponse();
            }
        }

        /// <summary>
        /// 外部単価分類マスタを登録します。
        /// </summary>
        /// <param name="importedMstGaibuTankaBunrui">外部単価分類</param>
        public void WriteMstGaibuTankaBunrui(IEnumerable<UdtMstGaibuTankaBunrui> importedMstGaibuTankaBunrui)
        {

            using (var access = this.getDataBaseAccess(typeof(WriteMstMainteGaibuTankaBunrui).Name))
            {
                // This follows the same single-call pattern as WriteMstGaibuTanka, applied to the
                // classification rows with their own status codes.
                access.SetParam("UdtMstGaibuTankaBunrui", System.Data.SqlDbType.Structured, importedMstGaibuTankaBunrui.List2DataTable());
                access.ExecProcedure();

                if (access.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(ServiceStatusConstant.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA_BUNRUI.SUCCESS);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA_BUNRUI.ERROR);
                }
                this.returnResponse();
            }
        }
#pragma warning restore ERP0032 // Close or dispose before scope ends
    }
}
