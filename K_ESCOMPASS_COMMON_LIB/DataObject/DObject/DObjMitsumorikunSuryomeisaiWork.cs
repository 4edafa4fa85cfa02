/*
 * Carries sixteen settable properties with no logic. Each one is a string or a nullable number, so
 * a new instance has every property null until a caller assigns it.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// [Serializable] lets a runtime serializer such as BinaryFormatter write each backing field.
    /// </summary>
    [Serializable]
    public class DObjMitsumorikunSuryomeisaiWork
    {
        public string Comment { get; set; }
        public long? ConstructionID { get; set; }
        public decimal? CostPrice { get; set; }
        public decimal? CostRate { get; set; }
        public decimal? FixedPrice { get; set; }
        public int? Kei_Kbn { get; set; }
        public string MakerName { get; set; }
        public string MaterialCode { get; set; }
        public string MaterialName2 { get; set; }
        public string MaterialName3 { get; set; }
        public int? OrderNo { get; set; }
        public decimal? Quantity { get; set; }
        public string QuantityUnit { get; set; }
        public int? Shubetsu_Kbn { get; set; }
        public int? Zokusei_Kbn { get; set; }
        public long? ID { get; set; }
    }
}
