// Stand-in for K_COLLECTION_COMMON_LIB (a sister product's common library, not to be had here):
// the building (建物) row of the batch exports that OP1 reads.
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_COLLECTION_COMMON_LIB.DataObject.UserDataType.BATCHES
{
    public class UdtTatemono : KUserDataTypeBase
    {
        public string TATEMONO_CD { get; set; }
        public string TATEMONO_NM { get; set; }
    }
}
