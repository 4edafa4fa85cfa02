using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the import list: the project/estimate with the user that has it in use
    /// </summary>
    public class UdtIOProjectBukenInf_List : UdtIOProjectBukenInf
    {
        public string USE_LOGIN_ID { get; set; }

        /// <summary>
        /// The row without the list's own columns
        /// </summary>
        public UdtIOProjectBukenInf GetDownCast()
        {
            UdtIOProjectBukenInf row = new UdtIOProjectBukenInf();
            DataObjectCopy.CopyProperties(this, row);
            return row;
        }
    }
}
