// Stand-in for K_BH_COMMON_LIB (a sister product's common library, not to be had here):
// the imported DALRIVO estimate record, made from this product's UdtBukenDALRIVOInf (same columns).
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_BH_COMMON_LIB.DataObject.UserDataType
{
    public class UdtBukenDALRIVOInfBH : K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenDALRIVOInf
    {
        public UdtBukenDALRIVOInfBH()
        {
        }

        /// <summary>
        /// Copies the columns of this product's row
        /// </summary>
        public UdtBukenDALRIVOInfBH(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenDALRIVOInf source)
        {
            DataObjectCopy.CopyProperties(source, this);
        }
    }
}
