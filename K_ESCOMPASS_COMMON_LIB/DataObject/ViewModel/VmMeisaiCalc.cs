/*
 * Two nullable ints, BUKEN_NO and KYOURYOKU_GYOUSHA_NO, with no base class.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmMeisaiCalc
    {
        public int? BUKEN_NO { get; set; }
        public int? KYOURYOKU_GYOUSHA_NO { get; set; }
    }
}
