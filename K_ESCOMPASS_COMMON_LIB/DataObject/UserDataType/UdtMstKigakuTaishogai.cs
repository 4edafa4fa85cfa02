/*
 * Holds a BUZAI_CD string under a nullable int SEDAI_NO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstKigakuTaishogai : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public string BUZAI_CD { get; set; }
    }
}
