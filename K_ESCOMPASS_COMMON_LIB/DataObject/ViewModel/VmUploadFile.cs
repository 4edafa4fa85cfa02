/*
 * Its first eleven members have the same types, in the same order, as those of UdtTenpuFile, from
 * int? pjNo to the fileData byte array and the two name strings. The names differ except for
 * BUKEN_NM and PROJECT_NM. OptionCode is the one extra member.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmUploadFile
    {
        public int? pjNo { get; set; }
        public int? bukkenNo { get; set; }
        public long? fileNo { get; set; }
        public string fileName { get; set; }
        public long? fileSize { get; set; }
        public int? fileTypeKbn { get; set; }
        public bool? linkFlg { get; set; }
        public string linkFilePath { get; set; }
        public byte[] fileData { get; set; }
        public string BUKEN_NM { get; set; }
        public string PROJECT_NM { get; set; }
        public int? OptionCode { get; set; }
    }
}
