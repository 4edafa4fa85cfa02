/*
 * A row shape of nullable numbers, strings and a bool? flag, used as the element type of the lists
 * in VmHikakuInf, VmShukeiInf, VmShizaiBunruiHyoInf and VmShitaMitumoriFileSearchInf. UCHIWAKE_NO
 * and OYA_UCHIWAKE_NO share the type long?, so they compare without conversion.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtReadUchiwakeTreeRet : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public int? STATUS_KBN { get; set; }
        public bool? KARAGYO_FLG { get; set; }
        public string UCHIWAKE_NO_PATH { get; set; }
        public long? OYA_UCHIWAKE_NO { get; set; }
        public string UCHIWAKE_NM { get; set; }
    }
}
