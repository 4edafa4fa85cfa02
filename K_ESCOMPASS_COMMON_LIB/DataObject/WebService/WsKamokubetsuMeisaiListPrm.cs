/*
 * Holds KamokuCode and ShumokuCode strings with a nullable BukenNo, each null until set.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKamokubetsuMeisaiListPrm
    {
        public string KamokuCode { get; set; }
        public string ShumokuCode { get; set; }
        public int? BukenNo { get; set; }
    }
}
