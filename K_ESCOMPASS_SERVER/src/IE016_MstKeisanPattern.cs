using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 計算パターン入力サービスインターフェース
    /// </summary>
    [ServiceContract]
    public interface IE016_MstKeisanPattern
    {
        /// <summary>
        /// 計算パターン情報リスト取得メソッド
        /// </summary>
        /// <param name="OptionCd">合算明細集計オプションCD</param>
        /// <returns>計算パターン情報リスト</returns>
        /// <seealso cref="E016_MstKeisanPattern.GetMstKeisanPattern"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKeisanPattern> GetMstKeisanPattern(int? OptionCd);

        /// <summary>
        /// 計算パターン情報書込みメソッド
        /// </summary>
        /// <param name="prm">計算パターン情報</param>
        /// <seealso cref="E016_MstKeisanPattern.WriteMstKeisanPattern"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKeisanPattern(IEnumerable<UdtMstKeisanPattern> prm);
    }
}
