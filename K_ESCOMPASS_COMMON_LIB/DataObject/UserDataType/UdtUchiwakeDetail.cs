/*
 * Extends UdtIOUchiwakeDetail with one extra nullable flag, UCHI_TN_KOTEI_FLG.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeDetail : UdtIOUchiwakeDetail
    {
        public bool? UCHI_TN_KOTEI_FLG { get; set; }
    }
}
