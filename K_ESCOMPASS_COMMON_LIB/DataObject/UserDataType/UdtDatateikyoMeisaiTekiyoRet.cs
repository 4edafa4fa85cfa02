/*
 * Carries one TEKIYO_NM with its DISP_NO, keyed by MEISAI_NO, MOTO_TEI_KBN and BUKEN_NO. It has
 * the same members as UdtDataTorikomiMeisaiTekiyo, declared in a different order.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    [Serializable]
    public class UdtDatateikyoMeisaiTekiyoRet : KUserDataTypeBase
    {
        public long? MEISAI_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public int? BUKEN_NO { get; set; }
        public string TEKIYO_NM { get; set; }
        public int? DISP_NO { get; set; }
    }
}
