/*
 * Bundles MOTO_TEI_KBN, SAIYO_TN_KBN, CODE_KENSAKU_KBN and TANKA_SET_KBN as int?, a decimal?
 * KAKE_RT, the string HASU_CHOSEI_CD, and two bool? flags, BESHI_SHITEI_FLG and TANI_SET_FLG.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeMeisaiTankaJoken : KUserDataTypeBase
    {
        public int? MOTO_TEI_KBN { get; set; }
        public int? SAIYO_TN_KBN { get; set; }
        public decimal? KAKE_RT { get; set; }
        public string HASU_CHOSEI_CD { get; set; }
        public int? CODE_KENSAKU_KBN { get; set; }
        public int? TANKA_SET_KBN { get; set; }
        public bool? BESHI_SHITEI_FLG { get; set; }
        public bool? TANI_SET_FLG { get; set; }
    }
}
