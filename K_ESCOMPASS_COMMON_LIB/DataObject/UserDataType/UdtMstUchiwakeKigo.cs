/*
 * Holds an UCHIWAKE_KIGO_CD and its UCHIWAKE_KIGO_NM within a nullable BUKEN_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstUchiwakeKigo : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public string UCHIWAKE_KIGO_CD { get; set; }
        public string UCHIWAKE_KIGO_NM { get; set; }
    }
}
