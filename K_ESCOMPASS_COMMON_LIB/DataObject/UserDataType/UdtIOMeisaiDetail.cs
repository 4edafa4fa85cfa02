using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOMeisaiDetail : KUserDataTypeBase
    {
        public string MEISAI_NM { get; set; }
        public string UPDATE_CD { get; set; }
        public string TANI_NM { get; set; }
        public string MEISAI_BIKO { get; set; }
        public long? MEISAI_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public int? BUKEN_NO { get; set; }
        public int? JUZOKU_GYOSU { get; set; }
        public DateTime? USER_LAST_TS { get; set; }
        public decimal? MEISAI_SU { get; set; }
        public decimal? MEISAI_KG { get; set; }
    }
}
