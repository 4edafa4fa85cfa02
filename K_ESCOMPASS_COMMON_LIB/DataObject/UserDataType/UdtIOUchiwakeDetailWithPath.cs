/*
 * Adds UCHIWAKE_NM_PATH to every column of UdtIOUchiwakeDetail.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOUchiwakeDetailWithPath : UdtIOUchiwakeDetail
    {
        public string UCHIWAKE_NM_PATH { get; set; }
    }
}
