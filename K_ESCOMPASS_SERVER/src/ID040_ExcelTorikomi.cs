/*
 * Declares a POST-only contract in which the list read returns the same UdtExcelTorikomi type that
 * the write accepts. The write answers with a separate UdtExcelSeteiNoRet, and the delete is keyed
 * by a UdtKeyNoPrm rather than by that object.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// D040:_EXCEL取込処理 サービスコントラクトの定義
    /// </summary>
    [ServiceContract]
    public interface ID040_ExcelTorikomi
    {

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtExcelTorikomi> GetExcelTorikomiList(bool ver3flg);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtExcelSeteiNoRet WriteExcelTorikomiSetei(UdtExcelTorikomi excelTorikomi);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteExcelTorikomiSetei(UdtKeyNoPrm searchKey);
    }
}
