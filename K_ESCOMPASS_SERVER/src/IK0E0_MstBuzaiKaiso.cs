/*
 * Declares a WCF service contract with two parameterless read operations and two write operations,
 * all called by HTTP POST. Each write takes a sequence of the same element type that its read
 * returns, UdtMstBuzaiKaiso or UdtMstBuzaiKaisoDetail.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;



namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The parameterless reads are still POST operations, so clients must post to them, usually
    /// with an empty body, even though they send no argument.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstBuzaiKaiso
    {
        #region GetList

        /// <summary>
        /// 部材階層マスタ取得
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBuzaiKaiso> GetMstBuzaiKaiso();

        /// <summary>
        /// 部材階層明細マスタ取得
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBuzaiKaisoDetail> GetMstBuzaiKaisoDetail();
        #endregion

        #region WriteMethod

        /// <summary>
        /// 部材階層マスタ編集
        /// </summary>
        /// <param name="buzaiKaisoList"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstBuzaiKaiso(IEnumerable<UdtMstBuzaiKaiso> buzaiKaisoList);

        /// <summary>
        /// 部材階層明細マスタ編集
        /// </summary>
        /// <param name="buzaiKaisoDetailList"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstBuzaiKaisoDetail(IEnumerable<UdtMstBuzaiKaisoDetail> buzaiKaisoDetailList);
        #endregion
    }
}
