/*
 * Key of four string codes: BUNYA_CD, then DAI_BUNRUI_CD, CHU_BUNRUI_CD and SHO_BUNRUI_CD, any of
 * which may be null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtKeyBunyaDaiChuShoBunruiPrm : KUserDataTypeBase
    {
        public string BUNYA_CD { get; set; }
        public string DAI_BUNRUI_CD { get; set; }
        public string CHU_BUNRUI_CD { get; set; }
        public string SHO_BUNRUI_CD { get; set; }
    }
}
