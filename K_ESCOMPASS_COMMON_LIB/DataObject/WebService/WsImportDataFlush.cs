/*
 * Holds a nullable long SeiriNo and a plain int ModeKbn that reads 0 unless set.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsImportDataFlush
    {
        public long? SeiriNo { get; set; }
        public int ModeKbn { get; set; }
    }
}
