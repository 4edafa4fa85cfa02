/*
 * Holds an UKEOISHA_CD with its UKEOISHA_NM, both as strings.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstUkeoisha : KUserDataTypeBase
    {
        public string UKEOISHA_CD { get; set; }
        public string UKEOISHA_NM { get; set; }
    }
}
