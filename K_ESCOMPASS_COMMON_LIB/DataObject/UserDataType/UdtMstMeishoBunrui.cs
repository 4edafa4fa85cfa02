/*
 * Holds a MEISHO_BUNRUI_CD with its MEISHO_BUNRUI_NM, both as strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstMeishoBunrui : KUserDataTypeBase
    {
        public string MEISHO_BUNRUI_CD { get; set; }
        public string MEISHO_BUNRUI_NM { get; set; }
    }
}
