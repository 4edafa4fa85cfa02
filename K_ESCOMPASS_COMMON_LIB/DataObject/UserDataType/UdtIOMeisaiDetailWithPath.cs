namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOMeisaiDetailWithPath : UdtIOMeisaiDetail
    {
        public string UCHIWAKE_NM_PATH { get; set; }
        public string MEISAI_NM_PATH { get; set; }
    }
}
