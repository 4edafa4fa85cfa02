/*
 * Holds a nullable PROJECT_NO with its PROJECT_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtProjectDALRIVOInf : KUserDataTypeBase
    {
        public int? PROJECT_NO { get; set; }
        public string PROJECT_NM { get; set; }
    }
}
