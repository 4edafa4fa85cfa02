// Stand-in for K_COLLECTION_COMMON_LIB (a sister product's common library, not to be had here):
// the estimate (見積) row of the batch exports that OP1 reads.
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_COLLECTION_COMMON_LIB.DataObject.UserDataType.BATCHES
{
    public class UdtMitsumori : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public decimal? MITSUMORI_KINGAKU { get; set; }
    }
}
