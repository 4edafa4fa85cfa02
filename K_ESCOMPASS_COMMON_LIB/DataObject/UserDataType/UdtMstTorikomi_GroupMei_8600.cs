using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The group-name row (category 8600) that K0A0_MstTeiKakeritsu.ReadGroupNmList reads for a fixed-rate generation,
    // as the columns of SYMETEC_COMMON_LIB's UdtHanyoNameRet; the rows of 8610, 8620 and 8630 are the same
    public class UdtMstTorikomi_GroupMei_8600 : KUserDataTypeBase
    {
        public int? CATEGORY_NO { get; set; }
        public int? HANYO_NO { get; set; }
        public string HANYO_NM { get; set; }
    }
}
