/*
 * Pairs the BUI_CD code with its BUI_NM name string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstBui : KUserDataTypeBase
    {
        public string BUI_CD { get; set; }
        public string BUI_NM { get; set; }
    }
}
