/*
 * Holds only GAIBU_DAIBUNRUI_CODE_TXT and GAIBU_CHUBUNRUI_CODE_TXT, the first two codes that
 * UdtMstGaibuTankaBunrui also carries.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstGaibuTankaTreeRet : KUserDataTypeBase
    {
        public string GAIBU_DAIBUNRUI_CODE_TXT { get; set; }
        public string GAIBU_CHUBUNRUI_CODE_TXT { get; set; }
    }
}
