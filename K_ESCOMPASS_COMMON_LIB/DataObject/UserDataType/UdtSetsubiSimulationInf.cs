/*
 * Two nullable int columns, BUKEN_NO and SHUKEI_KEY; null stays distinct from zero.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtSetsubiSimulationInf : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public int? SHUKEI_KEY { get; set; }
    }
}
