// Stand-in for SYMETEC_COMMON_LIB (the maker's common library, not to be had here): a row type.
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace SYMETEC_COMMON_LIB.DataObject.UserDataType
{
    public class UdtHanyoSuchiPrm : KUserDataTypeBase
    {
        public int? CATEGORY_NO { get; set; }
    }
}
