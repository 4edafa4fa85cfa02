/*
 * A single nullable int, HanyoMeishoKbn, with no base class.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmCheckList
    {
        public int? HanyoMeishoKbn { get; set; }
    }
}
