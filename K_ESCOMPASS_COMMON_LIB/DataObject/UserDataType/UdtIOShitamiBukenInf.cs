/*
 * A row that can be ticked. CHECKED is a bool? that may be null, and it sits beside BUKEN_NO,
 * MITSUMORICODE_TXT, BUKEN_NM and a nullable UPDATE_DT.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOShitamiBukenInf : KUserDataTypeBase
    {
        public bool? CHECKED { get; set; }
        public int? BUKEN_NO { get; set; }
        public string MITSUMORICODE_TXT { get; set; }
        public string BUKEN_NM { get; set; }
        public DateTime? UPDATE_DT { get; set; }
    }
}
