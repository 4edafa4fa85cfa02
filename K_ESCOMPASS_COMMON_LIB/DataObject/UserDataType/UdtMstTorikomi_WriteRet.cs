/*
 * Reports the outcome of a write as WRITE_RESULT, with any message in WRITE_ERR.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtMstTorikomi_WriteRet : KUserDataTypeBase
    {
        /// <summary>
        /// A plain bool rather than bool?, so it reads false until it is set.
        /// </summary>
        public bool WRITE_RESULT { get; set; }
        public string WRITE_ERR { get; set; }
    }
}
