// Stand-in for K_BH_COMMON_LIB (a sister product's common library, not to be had here):
// an imported DALRIVO breakdown detail row, made from this product's UdtUchiwakeDetail_Brinetro (same columns).
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_BH_COMMON_LIB.DataObject.UserDataType
{
    public class UdtUchiwakeDetail_DALRIVO : K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeDetail_Brinetro
    {
        public UdtUchiwakeDetail_DALRIVO()
        {
        }

        /// <summary>
        /// Copies the columns of this product's row
        /// </summary>
        public UdtUchiwakeDetail_DALRIVO(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeDetail_Brinetro source)
        {
            DataObjectCopy.CopyProperties(source, this);
        }
    }
}
