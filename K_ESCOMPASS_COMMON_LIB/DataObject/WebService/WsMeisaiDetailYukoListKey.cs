/*
 * Holds the keys of one lookup: a nullable bukenNo, in and out MotoTeiKbn values, a shukei key and
 * two kaiso keys, each kaiso key paired with a string item.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiDetailYukoListKey
    {
        public int? bukenNo { get; set; }
        public int? inMotoTeiKbn { get; set; }
        public int? outMotoTeiKbn { get; set; }
        public int? shukeiKey1 { get; set; }
        public int? kaisoKey1 { get; set; }
        public int? kaisoKey2 { get; set; }
        public string kaisoKey1Item { get; set; }
        public string kaisoKey2Item { get; set; }
    }
}
