/*
 * Describes one file: the PROJECT_NO, BUKEN_NO and TENPU_FILE_NO numbers, FILE_NAME and FILE_SIZE,
 * a TENPU_SHUBETSU_KBN, a LINK_FILE_FLG with LINK_FILE_FULLPATH, the raw content in the FILE_ORG
 * byte array, and two name strings. The class does not tie FILE_SIZE to the length of FILE_ORG.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtTenpuFile : KUserDataTypeBase
    {
        public int? PROJECT_NO { get; set; }
        public int? BUKEN_NO { get; set; }
        public long? TENPU_FILE_NO { get; set; }
        public string FILE_NAME { get; set; }
        public long? FILE_SIZE { get; set; }
        public int? TENPU_SHUBETSU_KBN { get; set; }
        public bool? LINK_FILE_FLG { get; set; }
        public string LINK_FILE_FULLPATH { get; set; }
        public byte[] FILE_ORG { get; set; }
        public string BUKEN_NM { get; set; }
        public string PROJECT_NM { get; set; }
    }
}
