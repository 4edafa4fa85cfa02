using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The row ID number (GYO_ID_NO, as the re-read Excel lines carry it) of an estimate's breakdown and detail lines
    public class UdtUchiwakeMeisaiGyoIdNo : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public long? MEISAI_NO { get; set; }
        public long? GYO_ID_NO { get; set; }
    }
}
