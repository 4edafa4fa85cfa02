/*
 * Holds two nullable integers and a keydata string, each null until assigned.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsBunsekiHyoKey
    {
        public int? bukenNo { get; set; }
        public int? bunsekiHyoNo { get; set; }
        public string keydata { get; set; }
    }
}
