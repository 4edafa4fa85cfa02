/*
 * Declares a WCF service contract with five read operations and four write operations, all called
 * by HTTP POST. Four reads take no argument and are posted with an empty body. GetMstBuzaiTanka
 * takes a nullable Int32 instead. Each Edit operation accepts a sequence of the same element type
 * that one of the reads returns, for UdtMstBuzaiMeisho, UdtMstBuzaiDetail, UdtMstBuzaiTekiyo and
 * UdtMstBuzaiTanka, so a client can post back a list it has read. The UdtBunyaDaiChuShoBunruiTree
 * read has no matching Edit.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The Edit operations return void but are not marked one-way, so WCF still sends a reply. An
    /// exception on the server therefore reaches the caller as a fault and is not lost.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstBuzai
    {
        /// <summary>
        /// 分野大中小細分類ツリー
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBunyaDaiChuShoBunruiTree> GetBunyaDaiChuShoSaiBunruiTree();

        /// <summary>
        /// 部材名称取得
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBuzaiMeisho> GetMstBuzaiMeisho();

        /// <summary>
        /// 部材明細取得
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBuzaiDetail> GetMstBuzaiDetail();

        /// <summary>
        /// 汎用摘要抽出
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBuzaiTekiyo> GetMstBuzaiTekiyo();

        /// <summary>
        /// 部材単価絞込取得
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBuzaiTanka> GetMstBuzaiTanka(Int32? sedaiNo);

        /// <summary>
        /// 部材名称編集
        /// </summary>
        /// <param name="buzaiMeishoCollection"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void EditMstBuzaiMeisho(IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoCollection);

        /// <summary>
        /// 部材明細編集
        /// </summary>
        /// <param name="buzaiDetailCollection"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void EditMstBuzaiDetail(IEnumerable<UdtMstBuzaiDetail> buzaiDetailCollection);

        /// <summary>
        /// 汎用摘要編集
        /// </summary>
        /// <param name="buzaiTekiyoCollection"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void EditMstBuzaiTekiyo(IEnumerable<UdtMstBuzaiTekiyo> buzaiTekiyoCollection);

        /// <summary>
        /// 部材単価絞込編集
        /// </summary>
        /// <param name="buzaiTankaCollection"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void EditMstBuzaiTanka(IEnumerable<UdtMstBuzaiTanka> buzaiTankaCollection);
    }
}
