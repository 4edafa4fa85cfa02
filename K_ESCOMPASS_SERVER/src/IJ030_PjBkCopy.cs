/*
 * Declares copy and move operations over HTTP POST. VmPjBkCopy drives CopyProject, CopyBuken and
 * CopyBukenWithDel, and VmPjBkMove drives MoveProject and MoveBuken.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The same input type yields different reply shapes. CopyProject returns nothing, while
    /// CopyBuken, MoveProject and MoveBuken return UdtUchiwakeHaitaRet rows. CopyBukenWithDel
    /// returns UdtProjectBukenNoPrm rows instead.
    /// </summary>
    [ServiceContract]
    public interface IJ030_PjBkCopy
    {
        /// <summary>
        /// 物件複写予定
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CopyProject(VmPjBkCopy prm);

        /// <summary>
        /// 物件複写確認
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeHaitaRet> CopyBuken(VmPjBkCopy prm);

        /// <summary>
        /// 物件移動
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeHaitaRet> MoveProject(VmPjBkMove prm);

        /// <summary>
        /// 物件移動
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeHaitaRet> MoveBuken(VmPjBkMove prm);

        /// <summary>
        /// 物件複写予定
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtProjectBukenNoPrm> CopyBukenWithDel(VmPjBkCopy prm);
    }
}
