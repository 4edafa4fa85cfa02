/*
 * Declares the largest POST-only WCF contract here. It groups project buken search and history,
 * data-size checks and database shrink, juchu master reads, geppo list, detail and spread updates,
 * disk volume reads, folder moves, a shitenkan mode switch, Compass buken fetch and delete, and
 * the server version string. Most geppo operations take a Udt of the same family they return as a
 * collection.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_BH_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
	[ServiceContract]
    public interface IC010_ProjectBuken
    {
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsIOProjectBuken GetBukenSearch(WsSearchProjectBuken searchProjectBuken);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void GetEditingState(int? bukenNo);

        /// <summary>
        /// Same signature as SetBukenRireki in IB010_EscortMenu, so both contracts expose a history
        /// write keyed by an optional buken number.
        /// </summary>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void SetBukenRireki(int? bukenNo);

        /// <summary>
        /// Takes a WsIOProjectBuken describing the data to size and returns a sequence of
        /// UdtCheckDataSize results.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtCheckDataSize> Check_DataSize(WsIOProjectBuken sizeInfo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ExecDBShrink();

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMstJuchuRet> ReadMstJuchu();

        /// <summary>
        /// mitNo is a plain string, so unlike most keys in this contract it can arrive null or
        /// empty rather than as a nullable int.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKagami> ReadEdabanIncrementAFS_OPCD6(string mitNo );

        [WebInvoke(Method = "POST")]
        [OperationContract]
        IEnumerable<UdtIOGeppo> ReadGeppoList();

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOGeppo> WriteGeppo(UdtIOGeppo udt);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        IEnumerable<UdtIOGeppo> ReadGeppoDetailHeaderList(UdtIOGeppo udt);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOGeppoDetail> ReadGeppoDetailList(UdtIOGeppoDetail udt);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        IEnumerable<UdtIOGeppo> UpdateGeppoKanriSpread(UdtIOGeppo udt);

        /// <summary>
        /// The only geppo call here that takes a collection, and it returns a collection of the
        /// same detail type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOGeppoDetail> UpdateGeppoShukeiSpread(IEnumerable<UdtIOGeppoDetail> udt);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtDataCapacity ReadHDDVolume();

        [WebInvoke(Method = "POST")]
        [OperationContract]
        void MoveFolderPosition(UdtIOProjectBukenInf_List udt);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        bool ChangeShitenkanBukenMode(bool mode);


        /// <summary>
        /// This and GetCompassProjectBuken_Brinetro both take and return WsCompassBuken. Only their
        /// names differ here.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsCompassBuken GetCompassProjectBuken(WsCompassBuken prm);
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsCompassBuken GetCompassProjectBuken_Brinetro(WsCompassBuken prm);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        WsCompassBuken DeleteGetCompassProjectBuken(WsCompassBuken prm);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        string GetServerVersion();


    }
}
