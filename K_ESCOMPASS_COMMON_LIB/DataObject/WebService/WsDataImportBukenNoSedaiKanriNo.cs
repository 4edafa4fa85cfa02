/*
 * Holds three nullable integers, bukenNo, systemType and sedaiKanriNo, each null until assigned.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsDataImportBukenNoSedaiKanriNo
    {
        public int? bukenNo { get; set; }
        public int? systemType { get; set; }
        public int? sedaiKanriNo { get; set; }
    }
}
