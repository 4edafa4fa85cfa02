/*
 * Holds one project row with its PROJECT_NO, OYA_PROJECT_NO, PROJECT_NO_PATH, COLOR, BUKEN_NO and
 * DISP_NO, plus flags. A row can be built empty or filled from a UdtBukenInf.
 */
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOProjectBukenInf : KUserDataTypeBase
    {
        /// <summary>
        /// Keeps a parameterless constructor, which C# removes once another constructor is
        /// declared.
        /// </summary>
        public UdtIOProjectBukenInf()
        {
        }

        /// <summary>
        /// Starts from the estimate's fields
        /// </summary>
        public UdtIOProjectBukenInf(UdtBukenInf bukenInf)
        {
            // DataObjectCopy.CopyProperties can fill only the properties this class declares. Any
            // other data on bukenInf has nowhere to go here.
            DataObjectCopy.CopyProperties(bukenInf, this);
        }

        public int? PROJECT_NO { get; set; }
        public int? OYA_PROJECT_NO { get; set; }
        public string PROJECT_NM { get; set; }
        public string PROJECTCODE_TXT { get; set; }
        public int? COLOR { get; set; }
        public int? OYA_BUKEN_FLG { get; set; }
        public int? BUKEN_NO { get; set; }
        public string PROJECT_NO_PATH { get; set; }
        public bool? SHIBORIKOMI_FLG { get; set; }
        public int? DISP_NO { get; set; }
    }
}
