/*
 * Pairs an int SEDAI_NO with a decimal TANKA, both nullable.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstKenTankaMeisaiInf : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public decimal? TANKA { get; set; }
    }
}
