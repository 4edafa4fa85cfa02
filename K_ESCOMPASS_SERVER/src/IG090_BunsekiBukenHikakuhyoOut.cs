/*
 * Declares a WCF service contract whose operations are all reached by HTTP POST and exchange user
 * data types from the common library. Most operations come in read and write pairs over the same
 * type, and each write operation returns the same type it accepts. The selection-condition pair
 * works on a single UdtIOBunsekiSubject, while the other pairs pass collections. ReadForParamHyoSU
 * and ReadTotalShokeihiAndRT both take a UdtBunsekiParam as input but return different shapes, and
 * ReadMstBunsekiParam takes no argument at all.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using SYMETEC_SERVER_LIB;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Every operation carries WebInvoke with Method POST, so even the parameterless
    /// ReadMstBunsekiParam must be called with POST. Changing an operation's verb means changing
    /// its attribute, and every client calling that operation must change with it.
    /// </summary>
    [ServiceContract]
    public interface IG090_BunsekiBukenHikakuhyoOut
    {
        /// <summary>
        /// 物件選択条件を取得する
        /// </summary>
        /// <returns>物件選択条件</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtIOBunsekiSubject ReadBunsekiSubject(UdtIOBunsekiSubject param);

        /// <summary>
        /// 物件選択条件を保存する
        /// </summary>
        /// <returns>物件選択条件</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtIOBunsekiSubject WriteBunsekiSubject(UdtIOBunsekiSubject bukens);

        /// <summary>
        /// 分析条件履歴保を示すテーブルの値
        /// </summary>
        /// <returns>分析条件履歴</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekiParam> ReadBunsekiParam(UdtBunsekiParam bukens);

        /// <summary>
        /// 分析条件履歴保を示すテーブルの値
        /// </summary>
        /// <returns>分析条件履歴</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekiParam> WriteBunsekiParam(IEnumerable<UdtBunsekiParam> data);

        /// <summary>
        /// 分析条件マスター保を示すテーブルを示すテーブルの値-計算表を28の後のクエリをするため
        /// </summary>
        /// <returns>分析条件履歴</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekiParam> ReadForParamHyoSU(UdtBunsekiParam bukens);

        /// <summary>
        /// 合計償却費の値 率の値
        /// </summary>
        /// <returns>合計償却費と率</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtTotalShokeihiAndRT ReadTotalShokeihiAndRT(UdtBunsekiParam bukens);

        /// <summary>
        /// 分析条件マスター処理をするため
        /// </summary>
        /// <returns>分析条件マスター</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekiMst> WriteMstBunsekiParam(IEnumerable<UdtBunsekiMst> param);

        /// <summary>
        /// 分析条件マスター 
        /// </summary>
        /// <returns>分析条件マスター</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekiMst> ReadMstBunsekiParam();

        /// <summary>
        /// 分析比較_見積比較
        /// </summary>
        /// <returns>分析比較_見積比較</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekiHikakuKG> ReadBunsekHikakuKG(UdtBunsekiHikakuKG param);

        /// <summary>
        /// 分析比較_見積比較_備考
        /// </summary>
        /// <returns>分析比較_見積比較_備考</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekiHikakuBiko> ReadBunsekiHikakuBiko(UdtBunsekiHikakuBiko param);

        /// <summary>
        /// 分析比較_見積比較_備考
        /// </summary>
        /// <returns>分析比較_見積比較_備考</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunsekiHikakuBiko> WriteBunsekiHikakuBiko(IEnumerable<UdtBunsekiHikakuBiko> data);
    }
}
