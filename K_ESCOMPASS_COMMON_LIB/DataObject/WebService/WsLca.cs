/*
 * Bundles a nullable BukenNo, three plain integer identifiers and thirteen record sequences into
 * one object. VersionId, BuiBunruiId and HijuCategoryId are non-nullable ints, so they read 0 when
 * not set and cannot be sent as absent.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsLca
    {
        public int? BukenNo { get; set; }
        public IEnumerable<UdtMstLcaBuzai> MstLcaBuzai { get; set; }
        public int VersionId { get; set; }
        public IEnumerable<UdtMstLcaBuzaiCategory> MstLcaBuzaiCategory { get; set; }
        public IEnumerable<UdtMstLcaCategory> MstLcaCategory { get; set; }
        public IEnumerable<UdtMstLcaBui> MstLcaBui { get; set; }
        public int BuiBunruiId { get; set; }
        public IEnumerable<UdtMstLcaBunrui> MstLcaBunrui { get; set; }
        public IEnumerable<UdtMstLcaHiju> MstLcaHiju { get; set; }
        public int HijuCategoryId { get; set; }
        public IEnumerable<UdtMstLcaHijuCategory> MstLcaHijuCategory { get; set; }
        public IEnumerable<UdtMstLcaBuzaiTani> MstLcaBuzaiTani { get; set; }
        public IEnumerable<UdtOneClickLCASetting> LcaMeisaiData { get; set; }
        public IEnumerable<UdtMstLcaGakushu> MstLcaGakushu { get; set; }
        /// <summary>
        /// Sogokei and the two Kamokubetsu lists have the same types as the members of
        /// WsKamokubetsuMeisaiTreeRet; as a sequence of pairs, Sogokei accepts duplicate and null
        /// keys.
        /// </summary>
        public IEnumerable<KeyValuePair<int?, decimal?>> Sogokei { get; set; }
        public IEnumerable<UdtKamokubetsuMeisaiTreeRet> KamokubetsuMeisaiTreeList { get; set; }
        public IEnumerable<UdtKamokubetsuShukeiListRet> KamokubetsuShukeiList { get; set; }
    }
}
