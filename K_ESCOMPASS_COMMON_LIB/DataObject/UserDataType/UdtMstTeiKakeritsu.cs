/*
 * Holds a decimal KAKERITSU for a TEI_KAKERITSU_CD.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstTeiKakeritsu : KUserDataTypeBase
    {
        public string TEI_KAKERITSU_CD { get; set; }
        public decimal? KAKERITSU { get; set; }
    }
}
