/*
 * Carries a single ISHIKI_CD string, which is null until set.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIshikimonoSettingPrm : KUserDataTypeBase
    {
        public string ISHIKI_CD { get; set; }
    }
}
