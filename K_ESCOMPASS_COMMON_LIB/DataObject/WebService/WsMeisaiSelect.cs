/*
 * Groups nullable keys, counts and bool? switches in one object with no logic. A null value means
 * the caller left it unset, which is not the same as 0 or false.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiSelect
    {
        /// <summary>
        /// In a condition, a bool? must be tested with == true; a null value equals neither true
        /// nor false.
        /// </summary>
        public bool? IsKaiMeisai { get; set; }
        public bool? IsOyaMeisaiRemove { get; set; }
        public int? MeisaiShoriKbn { get; set; }
        public int? MeisaiMaxCount { get; set; }
        public int? BukenNo { get; set; }
        /// <summary>
        /// UchiwakeNo and MeisaiNo are long? while BukenNo is int?, so putting one of these keys
        /// into an int needs an explicit cast, and that cast can overflow.
        /// </summary>
        public long? UchiwakeNo { get; set; }
        public long? MeisaiNo { get; set; }
        public int? MeisaiCount { get; set; }
        public bool? IsShtaMitsumoriGyosha { get; set; }
        public bool? IsKaiMeisaiAll { get; set; }
        public bool? IsGetMeisaiKohi { get; set; }
        public bool? IsGetMeisaiIshikimono { get; set; }
        public bool? IsGetGroupSimulation { get; set; }
        public int? RequestTimes { get; set; }
        public long? KaisoKbn { get; set; }
    }
}
