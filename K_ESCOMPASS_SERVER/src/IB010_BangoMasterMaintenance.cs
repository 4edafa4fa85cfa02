/*
 * Declares a POST-only WCF contract for numbering-system data. Bango types and uchiwake kigo each
 * come as a master list and as a per-buken list, with a matching write for each, plus a read and a
 * write for the yosan master.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 番号体系
    /// </summary>
    [ServiceContract]
    public interface IB010_BangoMasterMaintenance
    {
        [WebInvoke(Method = "POST")]
        [OperationContract]
        IEnumerable<UdtMstBangoType> GetBangoTypeMstData();

        /// <summary>
        /// bukenNo is nullable, so a request may omit it, while the master variant above takes no
        /// key at all.
        /// </summary>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        IEnumerable<UdtMstBangoType> GetBangoTypeData(int? bukenNo);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        IEnumerable<UdtMstUchiwakeKigo> GetUchiwakeKigoMstData();

        [WebInvoke(Method = "POST")]
        [OperationContract]
        IEnumerable<UdtMstUchiwakeKigo> GetUchiwakeKigoData(int? bukenNo);

        /// <summary>
        /// The master writes take bare collections (a List here, an ObservableCollection for bango
        /// types), while the per-buken writes take Ws wrapper objects.
        /// </summary>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteUchiwakeKigoMstData(List<UdtMstUchiwakeKigo> mstUchiwakeKigo );

        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteUchiwakeKigoData(WsUchiwakeKigo uchiwakeKigo);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteBangoTypeMstData(ObservableCollection<UdtMstBangoType> mstBangoType);


        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteBangoTypeData(WsBangoType bangoType);

        /// <summary>
        /// Takes and returns the same WsMstYosan type, so the request object also defines the shape
        /// of the reply.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMstYosan GetYosanMst(WsMstYosan prm);

        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteYosanMst(WsMstYosan prm);
    }
}
