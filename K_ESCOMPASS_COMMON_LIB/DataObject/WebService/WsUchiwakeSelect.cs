/*
 * Holds nullable key values and three bool? switches. KaisoKbn here is int?, whereas in
 * WsMeisaiSelect it is long?, so copying between them needs a cast.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUchiwakeSelect
    {
        public int? BukenNo { get; set; }
        public int? KaisoKbn { get; set; }
        public long? UchiwakeNo { get; set; }
        public bool? IsGetUchiwakeKeihi { get; set; }
        public bool? IsGetUchiwakeRomu { get; set; }
        public bool? IsGetGroupSimulation { get; set; }
    }
}
