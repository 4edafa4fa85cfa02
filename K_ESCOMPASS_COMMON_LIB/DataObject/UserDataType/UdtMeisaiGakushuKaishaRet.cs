/*
 * Row of an int MEISAI_GAKUSHU_KAISHA_NO with its KAISHA_NM string, both nullable.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMeisaiGakushuKaishaRet : KUserDataTypeBase
    {
        public int? MEISAI_GAKUSHU_KAISHA_NO { get; set; }
        public string KAISHA_NM { get; set; }
    }
}
