/*
 * Pairs an int SEDAI_NO with a HEYA_NM string.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstHeya : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public string HEYA_NM { get; set; }
    }
}
