/*
 * Pairs CHOTATSU_BUNRUI_CD with its CHOTATSU_BUNRUI_NM name string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstChotatsuBunrui : KUserDataTypeBase
    {
        public string CHOTATSU_BUNRUI_CD { get; set; }
        public string CHOTATSU_BUNRUI_NM { get; set; }
    }
}
