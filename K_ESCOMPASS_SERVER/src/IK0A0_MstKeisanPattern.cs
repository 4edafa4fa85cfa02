/*
 * Declares one read and one write over HTTP POST for UdtMstKeisanPattern master rows.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Unlike the other master reads, GetMstKeisanPatternList takes an int? OptionCd, which may be
    /// null in the request. The write accepts a collection of the same row type.
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstKeisanPattern
    {
        /// <summary>
        /// 計算パターンマスタ情報取得
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKeisanPattern> GetMstKeisanPatternList(int? OptionCd);


        /// <summary>
        /// 計算パターンマスタのデータ登録
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKeisanPattern(IEnumerable<UdtMstKeisanPattern> mstDataList);
    }
}
