// Stand-in for K_COLLECTION_COMMON_LIB (a sister product's common library, not to be had here):
// the estimate record that C000 reads from the collection database.
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_COLLECTION_COMMON_LIB.DataObject.UserDataType.COMPASS.Revision2_0_1
{
    public class UdtBukenInf : KUserDataTypeBase
    {
    }
}
