/*
 * Holds one flat row of thirty-five properties with no logic. It has name and tekiyo texts,
 * quantity and unit pairs for NET, TEISHUTSU and YOBI1 to YOBI8, then tanka and rate values and an
 * UPDATE_DT. Each number is a nullable decimal and the date is a nullable DateTime, so gaps read
 * as null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtGyoshaSearchResult : KUserDataTypeBase
    {
        public string GYOSHA_NM { get; set; }
        public string BUI_NM { get; set; }
        public string MEISAI_NM { get; set; }
        public string TEKIYO_NM_1 { get; set; }
        public string TEKIYO_NM_2 { get; set; }
        public decimal? NET_SU { get; set; }
        public string NET_TANI { get; set; }
        public decimal? TEISHUTSU_SU { get; set; }
        public string TEISHUTSU_TANI { get; set; }
        /// <summary>
        /// The eight YOBIn_SU/YOBIn_TANI pairs are separate properties, not a collection. Code that
        /// walks them must name each one or use reflection.
        /// </summary>
        public decimal? YOBI1_SU { get; set; }
        public string YOBI1_TANI { get; set; }
        public decimal? YOBI2_SU { get; set; }
        public string YOBI2_TANI { get; set; }
        public decimal? YOBI3_SU { get; set; }
        public string YOBI3_TANI { get; set; }
        public decimal? YOBI4_SU { get; set; }
        public string YOBI4_TANI { get; set; }
        public decimal? YOBI5_SU { get; set; }
        public string YOBI5_TANI { get; set; }
        public decimal? YOBI6_SU { get; set; }
        public string YOBI6_TANI { get; set; }
        public decimal? YOBI7_SU { get; set; }
        public string YOBI7_TANI { get; set; }
        public decimal? YOBI8_SU { get; set; }
        public string YOBI8_TANI { get; set; }
        public decimal? GYOSHA_TN { get; set; }
        /// <summary>
        /// KEIHI_RT, KIBO_KAKE_RT and SATEI_KAKE_RT are plain decimal? values. Nothing here derives
        /// GYOSHA_TN, KEIHIKOMI_TN, KIBO_TN or SATEI_TN from them.
        /// </summary>
        public decimal? KEIHI_RT { get; set; }
        public decimal? KEIHIKOMI_TN { get; set; }
        public decimal? KIBO_KAKE_RT { get; set; }
        public decimal? KIBO_TN { get; set; }
        public decimal? SATEI_KAKE_RT { get; set; }
        public decimal? SATEI_TN { get; set; }
        public string BUKEN_NM { get; set; }
        public string KAMOKU_NM { get; set; }
        public DateTime? UPDATE_DT { get; set; }
    }
}
