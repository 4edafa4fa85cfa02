using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 表紙情報登録情報
    /// サービスインターフェース
    /// </summary>
    [ServiceContract]
    public interface IE100_Hyoshi
    {
        /// <summary>
        /// 表紙リスト情報取得メソッド
        /// </summary>
        /// <see cref="E100_Hyoshi.Read_HyoshiList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOHyoshiList> Read_HyoshiList(int bukenNo);

        /// <summary>
        /// 表紙情報削除メソッド
        /// </summary>
        /// <see cref="E100_Hyoshi.Delete_HyoshiData"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void Delete_HyoshiData(IEnumerable<UdtIOHyoshiList> ioHyoshiList);

        /// <summary>
        /// 表紙情報改名メソッド
        /// </summary>
        /// <see cref="E100_Hyoshi.Rename_HyoshiData"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void Rename_HyoshiData(UdtIOHyoshiList ioHyoshiList);
        /// <summary>
        /// 集計書情報取得メソッド
        /// </summary>
        /// <see cref="E100_Hyoshi.Read_Kaiso1Data"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUchiwakeTreeRet> Read_Kaiso1Data(int bukenNo);

        /// <summary>
        /// 表紙情報追加メソッド
        /// </summary>
        /// <see cref="E100_Hyoshi.Create_HyoshiData"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKeyNoPrm> Create_HyoshiData(UdtHyoshiCreatePrm hyoshiCreatePrm);

        /// <summary>
        /// 表紙単票書込み用
        /// </summary>
        /// <returns>見積書単票書きデータ</returns>
        /// <seealso cref="CheckRet.Exception_Excel"/> 
        /// <seealso cref="CheckRet.Exception_Db"/> 
        /// <seealso cref="CheckRet.Exception_FolderPermission"/>
        /// <seealso cref="E100_Hyoshi.ReadHyoshiData"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsHyoshiData ReadHyoshiData(UdtIOHyoshiList IOHyoshiList);

        /// <summary>
        /// 表紙情報書込み用
        /// </summary>
        /// <param name="WriteHyoshiPrm">表紙情報書込みパラメータ</param>
        /// <seealso cref="E100_Hyoshi.Write_HyoshiData"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void Write_HyoshiData(WsWriteHyoshiPrm WriteHyoshiPrm);

        /// <summary>
        /// 表紙展開情報更新用
        /// </summary>
        /// <param name="hyoshiTenkaiPrm">表紙展開情報更新パラメータ</param>
        /// <seealso cref="E100_Hyoshi.Update_HyoshiTenkai"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void Update_HyoshiTenkai(UdtHyoshiTenkaiPrm hyoshiTenkaiPrm);

    }
}
