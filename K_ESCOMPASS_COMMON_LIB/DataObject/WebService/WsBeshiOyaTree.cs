/*
 * Holds two nullable values, bukenNo and uchiwakeBeshiFlg, each null until a caller assigns it.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsBeshiOyaTree
    {
        public int? bukenNo { get; set; }
        public bool? uchiwakeBeshiFlg { get; set; }
    }
}
