/*
 * Carries eleven settable properties with no logic beyond [Serializable]. IfcGrobalId is a long?,
 * so a text identifier must be converted before it can be stored there.
 */
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    [Serializable]
    public class DObjSetsubiIfcFileWork
    {
        public string DataClass { get; set; }
        public int? DispNo { get; set; }
        public long? IfcGrobalId { get; set; }
        public long? KariUchiwakeNo { get; set; }
        public string Kataban { get; set; }
        public string Meisho { get; set; }
        public decimal? Suryo { get; set; }
        public string Tani { get; set; }
        public string Tekiyo { get; set; }
        public string Yoso { get; set; }
        public string YosoCategory { get; set; }
    }
}
