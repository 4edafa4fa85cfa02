/*
 * Holds a nullable BukenNo with ShumokuCD and KamokuCD strings, each null until set.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKamokuMasterKey
    {
        public int? BukenNo { get; set; }
        public string ShumokuCD { get; set; }
        public string KamokuCD { get; set; }
    }
}
