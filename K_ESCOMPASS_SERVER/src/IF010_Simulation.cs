/*
 * Declares the simulation operations of a WCF web service. Each operation is an HTTP POST whose
 * single argument travels in the request body and whose result is serialized back. Reads and
 * writes pair on shared types: GetSimulationData and GetSimulationData2 return the
 * WsSimulationData that UpdateSimulation and UpdateSimulationNew accept. GetShokeihiShosai returns
 * the UdtShokeihiShosai rows that SetShokeihiShosai takes back, and GetGenkashukeiT returns the
 * WsGenkaShukeiT that WriteGenkashukeiT writes. Most lookups are keyed by WsSimulationTreeKey or
 * WsMeisaiDetailYukoListKey, so changing either key type affects several operations at once.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The ServiceContract attribute exposes only the methods marked OperationContract, so a method
    /// added without that attribute would not be callable remotely. Operation names must stay
    /// unique within a contract, which is why a variant like GetSimulationData2 carries its own
    /// name instead of being an overload. Void operations are still request-reply, so a caller
    /// waits until the write finishes or faults. With the default bare body style an operation can
    /// take only one body parameter, which is why every method here takes a single key or data
    /// object.
    /// </summary>
    [ServiceContract]
    public interface IF010_Simulation
    {
        /// <summary>
        /// 予定粗利率ツリーを取得
        /// <para>呼び出し元 : F010_Simulation.F011_Simulation_Class.SimulationTreeSelect()</para>
        /// </summary>
        /// <returns>検索結果</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtSimulationTreeRet> GetSimulationTree(WsSimulationTreeKey keyInfo);

        /// <summary>
        /// リアルタイム情報取得
        /// </summary>
        /// <param name="keyInfo">件名No、順序、見積工事KBN、表示KBN、訂正見積区分</param>
        /// <returns>検索結果</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOTeikakeritsuRtInf> GetRtInfData(WsSimulationTreeKey keyInfo);

        /// <summary>
        /// リアルタイム情報取得
        /// </summary>
        /// <param name="keyInfo">件名No、順序、見積工事KBN、表示KBN、訂正見積区分</param>
        /// <returns>検索結果</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOTeikakeritsuRtInf> GetTabukenRtInfData(WsMeisaiDetailYukoListKey keyInfo);

        /// <summary>
        /// 物件粗利率予定取得
        /// </summary>
        /// <param name="keyInfo">見積者区分, キー件名No、見積工事区分</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOBukenSeteiDetail> GetBukenSeteiData(WsMeisaiDetailYukoListKey keyInfo);

        /// <summary>
        /// シミュレーションの明細情報取得
        /// </summary>
        /// <param name="keyInfo">WsSimulationTreeKey</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOMeisaiDetailYuko> GetSimulationLite(WsSimulationTreeKey keyInfo);

        /// <summary>
        /// 個別シミュレーションの表示のみ情報取得
        /// </summary>
        /// <param name="keyInfo">WsMeisaiDetailYukoListKey</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOSimulationDispOnly> GetSimulationDispOnly(WsMeisaiDetailYukoListKey keyInfo);

        /// <summary>
        /// シミュレーション表示情報取得
        /// </summary>
        /// <param name="keyInfo">WsMeisaiDetailYukoListKey</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsSimulationData GetSimulationData(WsMeisaiDetailYukoListKey keyInfo);

  /// <summary>
        /// シミュレーション表示情報取得2
        /// </summary>
        /// <param name="keyInfo">WsMeisaiDetailYukoListKey</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsSimulationData GetSimulationData2(WsMeisaiDetailYukoListKey keyInfo);

        /// <summary>
        /// シミュレーション反映
        /// </summary>
        /// <param name="simInfo">WsSimulationData</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateSimulation(WsSimulationData simInfo);

        /// <summary>
        /// シミュレーション反映(新事業グループ用)
        /// </summary>
        /// <param name="simInfo">WsSimulationData</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateSimulationNew(WsSimulationData simInfo);
        /// <summary>
        /// 原価集計情報取得
        /// </summary>
        /// <param name="keyInfo">WsMeisaiDetailYukoListKey</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOGenkaShukei> GetGenkashukeiData(WsMeisaiDetailYukoListKey keyInfo);

        /// <summary>
        /// 諸経費詳細情報取得
        /// </summary>
        /// <param name="keyInfo">WsMeisaiInfAndDetailPrm</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShokeihiShosai> GetShokeihiShosai(WsMeisaiInfAndDetailPrm keyInfo);

        /// <summary>
        /// 諸経費詳細情報登録
        /// </summary>
        /// <param name="keyInfo">UdtShokeihiShosai</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void SetShokeihiShosai(IEnumerable<UdtShokeihiShosai> keyInfo);



        /// <summary>
        /// Unlike its neighbours, this operation is keyed by WsBunsekiHyoKey and returns
        /// UdtReadMeisaiAll rows, the same row type that IG060_BunsekiHyo.readBunsekihyoMeisai
        /// returns. A WebInvoke without a UriTemplate takes its address from the method name, so
        /// renaming readMeisaishosai, even just its lowercase first letter, changes the address
        /// callers post to.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMeisaiAll> readMeisaishosai(WsBunsekiHyoKey prm);
  

        /// <summary>
        /// グループ情報取得
        /// <para>呼び出し元：F010_Simulation.F018_Uchiwake_Shosai_List_Class.UchiwakeShosaiSelect()</para>
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGroupSimulation> readUchiwakeGroupSimulation(WsSimulationListKey keyInfo);


        /// <summary>
        /// 発注仕入区分が4の原価集計情報取得
        /// </summary>
        /// <param name="keyInfo">WsMeisaiDetailYukoListKey</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsGenkaShukeiT GetGenkashukeiT(WsMeisaiDetailYukoListKey keyInfo);


        /// <summary>
        /// 発注仕入区分が4の原価集計情報書込み
        /// </summary>
        /// <param name="key">WsGenkaShukeiT</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteGenkashukeiT(WsGenkaShukeiT key);
    }
}
