/*
 * Declares a file transfer contract in which every operation takes VmUploadFile, either alone or
 * in a collection. No raw Stream is used here, so whatever a VmUploadFile holds passes through the
 * configured serializer and its message size limits in both directions.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C100:画像ファイル転送サービス用のインターフェース
    /// </summary>
    [ServiceContract]
    public interface IC100_FileTransfer
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<VmUploadFile> GetFileList(VmUploadFile uploadFileInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<VmUploadFile> GetAllFileList(VmUploadFile uploadFileInfo);

        /// <summary>
        /// Takes and returns the same VmUploadFile type, so the request object and the reply have
        /// the same shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        VmUploadFile DownloadFile(VmUploadFile uploadFileInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UploadFile(VmUploadFile uploadFileInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RegistLink(IEnumerable<VmUploadFile> uploadFileInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteFile(IEnumerable<VmUploadFile> uploadFileInfo);

        /// <summary>
        /// Still takes a VmUploadFile, but this is the only operation here that returns something
        /// else: UdtIOProjectBukenInf items.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOProjectBukenInf> GetProjectBukenList(VmUploadFile viewJoken);
    }
}
