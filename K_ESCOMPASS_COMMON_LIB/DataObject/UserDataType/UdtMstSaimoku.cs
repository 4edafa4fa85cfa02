/*
 * Names a SAIMOKU_CD under its SHUMOKU_CD and KAMOKU_CD within a SEDAI_NO, with SAIMOKU_NM.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstSaimoku : KUserDataTypeBase
    {
        public int? SEDAI_NO { get; set; }
        public string SHUMOKU_CD { get; set; }
        public string KAMOKU_CD { get; set; }
        public string SAIMOKU_CD { get; set; }
        public string SAIMOKU_NM { get; set; }
    }
}
