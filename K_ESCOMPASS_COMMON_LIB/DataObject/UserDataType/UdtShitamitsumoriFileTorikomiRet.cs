using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // The result of loading a subcontractor quote file: the contractor kind it went in under
    public class UdtShitamitsumoriFileTorikomiRet : KUserDataTypeBase
    {
        public int? MOTO_TEI_KBN { get; set; }
    }
}
