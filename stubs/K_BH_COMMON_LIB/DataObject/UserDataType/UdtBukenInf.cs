// Stand-in for K_BH_COMMON_LIB (a sister product's common library, not to be had here):
// the imported estimate record, made from this product's UdtBukenInf (same columns).
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_BH_COMMON_LIB.DataObject.UserDataType
{
    public class UdtBukenInf : K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf
    {
        public UdtBukenInf()
        {
        }

        /// <summary>
        /// Copies the columns of this product's row
        /// </summary>
        public UdtBukenInf(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf source)
        {
            DataObjectCopy.CopyProperties(source, this);
        }
    }
}
