/*
 * Declares a WCF service contract with one read and one write operation, both called by HTTP POST.
 * The read takes a nullable Int32, so a caller may post null, and returns a sequence of
 * UdtMstYakanKbnB. The write takes a sequence of that same type back.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// No operation sets a UriTemplate, so each is reached at a path named after its method, and
    /// renaming a method changes the URL that clients post to.
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstYakanKbnB
    {
        #region GetList

        /// <summary>
        /// マスタ管理：薬液区分B取得
        /// </summary>
        /// <param name="buken_No"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstYakanKbnB> GetMstYakanKbnBList(Int32? buken_No);
        #endregion

        #region WriteMethod

        /// <summary>
        /// マスタ管理：薬液区分B編集
        /// </summary>
        /// <param name="mstYakanKbnBList"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstYakanKbnB(IEnumerable<UdtMstYakanKbnB> mstYakanKbnBList);

        #endregion
    }
}
