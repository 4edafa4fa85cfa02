/*
 * Two nullable ints, Tanka1 and Tanka2, with no base class.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmCompassTorikomisaki
    {
        public int? Tanka1 { get; set; }
        public int? Tanka2 { get; set; }
    }
}
