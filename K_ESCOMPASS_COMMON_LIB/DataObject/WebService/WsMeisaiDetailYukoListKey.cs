namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiDetailYukoListKey
    {
        public int? bukenNo { get; set; }
        public int? inMotoTeiKbn { get; set; }
    }
}
