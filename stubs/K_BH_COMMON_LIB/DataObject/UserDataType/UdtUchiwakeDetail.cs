// Stand-in for K_BH_COMMON_LIB (a sister product's common library, not to be had here):
// an imported breakdown detail row, made from this product's UdtUchiwakeDetail (same columns).
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_BH_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeDetail : K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeDetail
    {
        public UdtUchiwakeDetail()
        {
        }

        /// <summary>
        /// Copies the columns of this product's row
        /// </summary>
        public UdtUchiwakeDetail(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeDetail source)
        {
            DataObjectCopy.CopyProperties(source, this);
        }
    }
}
