/*
 * Declares the WCF contract for the summary sheet (総括表): reads and writes of its breakdown rows,
 * parallel items, amounts, print flags and Tou lists, plus several breakdown tree reads. Most
 * reads identify the buken with a UdtBukenInf. Most writes take a whole WsSokatsuHyo, which is
 * also what GetSokatsuHeiretsuKg and GetSokatsuTouKg return. GetBukenSokatsu is the only operation
 * keyed by a bare nullable buken number.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The operations with Tou in their names mirror the Heiretsu/Uchiwake ones: a list read,
    /// breakdown reads, an amount read, a tree read and matching writes.
    /// </summary>
    [ServiceContract]
    public interface IN010_SokatsuHyo
    {
        #region GetUchiwakeTree
        /// <summary>
        /// Get一式・ｍ2内訳ツリー情報
        /// </summary>
        /// <param name="prmBuken">部件情報</param>
        /// <returns>一式・ｍ2内訳ツリー</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUchiwakeTreeRet> GetUchiwakeTree(UdtBukenInf prmBuken);
        #endregion

        #region GetSokatsuUchiwake
        /// <summary>
        /// 総括表用　内訳取得
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSokatsuUchiwake> GetSokatsuUchiwake(UdtBukenInf bukenInf);
        #endregion

        #region UpdateSokatsuUchiwake
        /// <summary>
        /// 総括表内訳更新
        /// </summary>
        /// <param name="prmSokatsuUchiwake"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void UpdateSokatsuUchiwake(IEnumerable<UdtSokatsuUchiwake> prmSokatsuUchiwake);
        #endregion

        #region UpdateSokatsuBuken
        /// <summary>
        /// 総括表部件
        /// </summary>
        /// <param name="prmBukenInf"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void UpdateSokatsuBuken(UdtBukenInf prmBukenInf);
        #endregion

        #region GetSokatsuHeiretsu
        /// <summary>
        /// 総括表並列項目取得
        /// </summary>
        /// <param name="prmBukenInf">部件情報</param>
        /// <returns>総括表並列項目</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSokatsuHeiretsu> GetSokatsuHeiretsu(UdtBukenInf prmBukenInf);
        #endregion

        #region GetSokatusUchiwakeTree
        /// <summary>
        /// This returns the same UdtReadUchiwakeTreeRet shape as GetUchiwakeTree. WCF takes the
        /// operation name from the method name by default, so renaming this method changes the name
        /// clients must call.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUchiwakeTreeRet> GetSokatusUchiwakeTree(UdtBukenInf prmBukenInf);
        #endregion

        #region GetSokatusUchiwakeTree_Welsavik
        /// <summary>
        /// Same argument and result types as GetSokatusUchiwakeTree; a client chooses between the
        /// two only by operation name.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUchiwakeTreeRet> GetSokatusUchiwakeTree_Welsavik(UdtBukenInf prmBukenInf);
        #endregion

        #region GetSokatsuInjiFlg
        /// <summary>
        /// 総括表内訳印字フラグ取得
        /// </summary>
        /// <param name="prmBukenInf"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSokatsuUchiwake> GetSokatsuInjiFlg(UdtBukenInf prmBukenInf);
        #endregion

        #region WriteHeiretsuTree
        /// <summary>
        /// 総括表項目更新呼出
        /// </summary>
        /// <param name="prmSokatsu">総括表</param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteHeiretsuTree(WsSokatsuHyo prmSokatsu);
        #endregion

        #region GetSokatsuHeiretsuKg
        /// <summary>
        /// 総括表項目更
        /// </summary>
        /// <param name="prmBuken">部件情報</param>
        /// <returns>総括欄項目（金額）</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsSokatsuHyo GetSokatsuHeiretsuKg(UdtBukenInf prmBuken);
        #endregion

        #region GetSokatsuHeiretsuKg_Welsavik
        /// <summary>
        /// Unlike GetSokatsuHeiretsuKg, this variant takes a whole WsSokatsuHyo rather than a
        /// UdtBukenInf, and it returns one.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        WsSokatsuHyo GetSokatsuHeiretsuKg_Welsavik(WsSokatsuHyo sokatsu);
        #endregion

        #region GetBukenSokatsu
        /// <summary>
        /// Takes a nullable buken number and returns a single UdtBukenInf, which is the argument
        /// type most other operations here expect.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        UdtBukenInf GetBukenSokatsu(int? prmBukenNo);
        #endregion

        #region WriteSokatsuHeiUchKg
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteSokatsuHeiUchKg(WsSokatsuHyo ws);
        #endregion

        #region WriteSokatsuToList

        /// <summary>
        /// The write takes a WsSokatsuHyo, while GetSokatsuToList below returns UdtSokatsuTou rows
        /// for a UdtBukenInf.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteSokatsuToList(WsSokatsuHyo ws);

        #endregion

        #region GetSokatsuToList

        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSokatsuTou> GetSokatsuToList(UdtBukenInf buken);

        #endregion

        #region GetSokatsuTouUchiwake

        /// <summary>
        /// GetSokatsuTouUchiwake and GetSokatsuTouUchiwakeInf have identical argument and result
        /// types and are told apart only by operation name.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSokatsuTouUchiwake> GetSokatsuTouUchiwake(UdtBukenInf ws);
        #endregion

        #region UpdateSokatsuTouUchiwake

        [OperationContract, WebInvoke(Method = "POST")]
        void UpdateSokatsuTouUchiwake(WsSokatsuHyo ws);

        #endregion

        #region GetSokatsuTouUchiwakeInf
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSokatsuTouUchiwake> GetSokatsuTouUchiwakeInf(UdtBukenInf buken);
        #endregion

        #region WriteTouOutPutUchiwake
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteTouOutPutUchiwake(WsSokatsuHyo ws);
        #endregion

        #region GetSokatsuTouKg
        /// <summary>
        /// Returns the WsSokatsuHyo type that UpdateSokatsuTouUchiwake, WriteTouOutPutUchiwake and
        /// WriteSokatsuTouUchKg accept.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        WsSokatsuHyo GetSokatsuTouKg(UdtBukenInf ws);
        #endregion

        #region GetSokatusTouUchiwakeTree
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtReadUchiwakeTreeRet> GetSokatusTouUchiwakeTree(UdtBukenInf prm);
        #endregion

        #region WriteSokatsuTouUchKg
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteSokatsuTouUchKg(WsSokatsuHyo ws);
        #endregion

        #region DeleteSokatsuHyoInit
        /// <summary>
        /// DeleteSokatsuHyoInit and UpdateSokatsuBuken are the only writes here that take a
        /// UdtBukenInf.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void DeleteSokatsuHyoInit(UdtBukenInf prm);
        #endregion

        #region GetBukenSeteiDetail
        /// <summary>
        /// UdtBukenSeteiDetail is used by no other operation in this contract.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtBukenSeteiDetail> GetBukenSeteiDetail(UdtBukenInf prm);
        #endregion
    }
}
