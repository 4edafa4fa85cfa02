/*
 * Holds a nullable USER_CD_NO with its USER_CD_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstUserCd : KUserDataTypeBase
    {
        public int? USER_CD_NO { get; set; }
        public string USER_CD_NM { get; set; }
    }
}
