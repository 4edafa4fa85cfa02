/*
 * Carries UCHIWAKE_NO and DISP_NO but, unlike UdtDatateikyoMeisaiTekiyoRet, has no TEKIYO_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    [Serializable]
    public class UdtDatateikyoUchiwakeTekiyoRet : KUserDataTypeBase
    {
        public long? UCHIWAKE_NO { get; set; }
        public int? DISP_NO { get; set; }
    }
}
