/*
 * Holds two nullable ints, MOTO_TEI_KBN and SORT_KBN, and no BUKEN_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtChangeAllSortPrm : KUserDataTypeBase
    {
        public int? MOTO_TEI_KBN { get; set; }
        public int? SORT_KBN { get; set; }
    }
}
