/*
 * Holds seven nullable properties and can be built in two ways: empty, or filled from a
 * UdtIOProjectBukenInf through DataObjectCopy.CopyProperties.
 */
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtBukenInf : KUserDataTypeBase
    {
        public UdtBukenInf()
        {
        }

        /// <summary>
        /// Starts from the import entry's fields
        /// </summary>
        public UdtBukenInf(UdtIOProjectBukenInf ioProjectBukenInf)
        {
            // Any property the helper leaves unassigned keeps its default of null, just as with
            // the parameterless constructor.
            DataObjectCopy.CopyProperties(ioProjectBukenInf, this);
        }

        public int? PROJECT_NO { get; set; }
        public string SHITEN_CD { get; set; }
        public int? MITSUMORIKI_KBN { get; set; }
        public int? BUKEN_NO { get; set; }
        public string MITSUMORICODE_TXT { get; set; }
        public int? SOKATSU_TOBETSU_MOTO_TEI_KBN { get; set; }
        public bool? SOKATSU_TOBETSU_ARARI_FLG { get; set; }
    }
}
