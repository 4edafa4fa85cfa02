/*
 * Pairs a nullable BUKEN_NO with a sequence of UdtMstKyouryokuGyousha records in MST_DATA_LIST.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKyouryokuGyousha
    {
        public int? BUKEN_NO { get; set; }
        public IEnumerable<UdtMstKyouryokuGyousha> MST_DATA_LIST { get; set; }
    }
}
