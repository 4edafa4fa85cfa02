/*
 * Project details: numbers, name, code text, colour, parent flag, SHITEN_CD and MITSUMORIKI_KBN.
 * It is built either empty or from a UdtIOProjectBukenInf.
 */
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtProjectInf : KUserDataTypeBase
    {
        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public UdtProjectInf()
        {
        }

        /// <summary>
        /// Starts from a project row of the project/estimate list (which carries the colour as COLOR)
        /// </summary>
        public UdtProjectInf(UdtIOProjectBukenInf projectBukenInf)
        {
            // The general property copy runs first; the colour is set after it, because the source
            // calls it COLOR and not PROJECT_COLOR.
            DataObjectCopy.CopyProperties(projectBukenInf, this);
            // Because this runs last, COLOR decides PROJECT_COLOR, whatever the copy left there.
            PROJECT_COLOR = projectBukenInf.COLOR;
        }

        public int? PROJECT_NO { get; set; }
        public int? OYA_PROJECT_NO { get; set; }
        public string PROJECT_NM { get; set; }
        public string PROJECTCODE_TXT { get; set; }
        public int? PROJECT_COLOR { get; set; }
        public int? OYA_BUKEN_FLG { get; set; }
        public string SHITEN_CD { get; set; }
        public int? MITSUMORIKI_KBN { get; set; }
    }
}
