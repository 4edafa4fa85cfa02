/*
 * Declares a WCF contract with three POST operations. One returns a sequence of
 * UdtMstGaibuTankaToshi records for a single UdtMstGaibuTankaToshi argument, and two accept record
 * sequences and return nothing.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Because both write operations return void, a failure can reach the client only as a WCF
    /// fault, not as a return value.
    /// </summary>
    [ServiceContract]
    public interface ID090_GaibuTankaMasterImport
    {
        /// <summary>
        /// TODOKEDE_CDを取得します。
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMstGaibuTankaToshi> GetToshiCd(UdtMstGaibuTankaToshi toshi);

        /// <summary>
        /// 外部単価マスタにデータを挿入・更新します。
        /// </summary>
        /// <param name="importedMstGaibuTanka">インポートしたCSVファイル</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteMstGaibuTanka(IEnumerable<UdtMstGaibuTanka> importedMstGaibuTanka);

        /// <summary>
        /// 外部単価マスタ分類にデータを挿入・更新します。
        /// </summary>
        /// <param name="importedMstGaibuTankaBunrui">インポートしたCSVファイル</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteMstGaibuTankaBunrui(IEnumerable<UdtMstGaibuTankaBunrui> importedMstGaibuTankaBunrui);
    }
}
