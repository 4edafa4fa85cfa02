/*
 * Extends the estimate service with a static helper that takes a pair of an integer and a detail
 * record and returns only the detail record.
 */
using System.Collections.Generic;
using System.ServiceModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積サービス
    /// </summary>
    public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
    {
        /// <summary>
        /// 番号と明細詳細の組から明細詳細を取り出す
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        private static UdtIOMeisaiDetail GetMeisaiDetail(KeyValuePair<int, UdtIOMeisaiDetail> pair)
        {
            // The integer key is dropped, and a null detail stored in the pair is returned
            // unchanged.
            return pair.Value;
        }
    }
}
