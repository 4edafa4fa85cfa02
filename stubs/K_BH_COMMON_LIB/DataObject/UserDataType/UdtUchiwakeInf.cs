// Stand-in for K_BH_COMMON_LIB (a sister product's common library, not to be had here):
// an imported breakdown row, made from this product's UdtUchiwakeInf (same columns).
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_BH_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeInf : K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeInf
    {
        public UdtUchiwakeInf()
        {
        }

        /// <summary>
        /// Copies the columns of this product's row
        /// </summary>
        public UdtUchiwakeInf(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeInf source)
        {
            DataObjectCopy.CopyProperties(source, this);
        }
    }
}
