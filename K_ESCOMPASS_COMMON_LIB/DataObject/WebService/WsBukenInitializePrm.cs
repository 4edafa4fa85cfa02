/*
 * Carries four nullable integers and two strings as one parameter set; an unset integer reads as
 * null rather than zero, and an unset string is null.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsBukenInitializePrm
    {
        public int? BukenNo { get; set; }
        public int? ProjectNo { get; set; }
        public int? SedaiNo { get; set; }
        public int? MotoTeiKbn { get; set; }
        public string ShumokuCode { get; set; }
        public string KamokuCode { get; set; }
    }
}
