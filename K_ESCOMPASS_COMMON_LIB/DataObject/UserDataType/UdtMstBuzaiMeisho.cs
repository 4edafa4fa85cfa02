/*
 * Pairs the MEISHO_CD code with its MEISHO_NM name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstBuzaiMeisho : KUserDataTypeBase
    {
        public string MEISHO_CD { get; set; }
        public string MEISHO_NM { get; set; }
    }
}
