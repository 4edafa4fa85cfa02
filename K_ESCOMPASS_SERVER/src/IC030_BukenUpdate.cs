/*
 * Declares a WCF contract for UdtBukenInf reads and writes and for several related master tables,
 * and every operation is invoked by HTTP POST through WebInvoke. The contract sets no Name or
 * Namespace, so WCF takes the interface and method names as they stand, and renaming a method
 * changes the action and default URI that clients post to. Every operation has exactly one
 * parameter, which fits the Bare body style that WebInvoke uses when none is set. Void operations
 * are still request-reply, so a caller learns of failure only through a fault.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;


using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C030:C030:物件情報更新 サービスコントラクトの定義
    /// </summary>
    [ServiceContract]
    public interface IC030_BukenUpdate
    {
        /// <summary>
        /// Returns a UdtBukenInf, so the caller gets back an object of the same type it posted
        /// rather than a status value.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtBukenInf WriteBukenInf(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf bukenInf);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtBukenDALRIVOInf WriteBukenDALRIVOInf(UdtBukenDALRIVOInf bukenInf);

        /// <summary>
        /// bukenNo is int?, so a request may carry null, and what comes back for it is decided by
        /// the implementation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtBukenInf GetBukenInf(int? bukenNo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtBukenDALRIVOInf GetBukenDALRIVOInf(int? bukenNo);

        /// <summary>
        /// Returns nothing, while ChkBukenCode_Brinetro below takes the same input type and returns
        /// a UdtUchiwakeMeisaiDataCheck. This check can therefore report only by completing or by
        /// raising a fault.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ChkBukenCode(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf bukenInf);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtUchiwakeMeisaiDataCheck ChkBukenCode_Brinetro(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf bukenInf);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtUchiwakeMeisaiDataCheck ChkProjectCode_Brinetro(UdtProjectInf bukenInf);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGaiyoBunsekiJoho> GetGaiyoBunsekiInf(UdtGaiyoBunsekiJoho prm);

        /// <summary>
        /// Takes the same UdtGaiyoBunsekiJoho element type that GetGaiyoBunsekiInf returns, so a
        /// list read there can be posted back here, and the bool is the only outcome returned.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool SetGaiyoBunsekiInf(IEnumerable<UdtGaiyoBunsekiJoho> prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGentaniJoho> GetGentaniInf(UdtGentaniJoho prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool SetGentaniInf(IEnumerable<UdtGentaniJoho> prm);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOProjectBukenInf> CheckDuplicateBukenNm(IEnumerable<UdtBukenInf> bukenInf);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtPermitedUserList> SearchPermitedShitenTable(WsSearchProjectBuken searchJoken);
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtHachusaki> ReadMstHachusakiList(UdtHachusaki kensakuJoken);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteMstHachusaki(string deleteHachusakiCd);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstHachusakiHyoka(UdtHachusakiHyoka hachusakiHyoka);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtSekoJisekiTatemono> ReadMstTatemonoSekoJiseki(string hachusakiCd);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtHachusaki ReadMstHachusaki(string hachusakiCd);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtHachusakiHyoka ReadHachusakiHyoka(long hachusakiHyokaNo);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtHachusakiHyokaKensakuList> ReadMstHachusakiHyoka(UdtHachusakiHyokaKensakuPrm kensakuJoken);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteHachusakiHyoka(long hachusakiHyokaNo);
        
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateMstHachusaki(UdtHachusaki hachusaki);
        
        /// <summary>
        /// ProjectNo is a plain int, unlike the int? keys above, so no null can be sent.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtTotalShokeihi ReadTotalShokeihi(int ProjectNo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateTogoCheck(UdtBukenInf bukenInf);
    }
}
