/*
 * Holds one UCHIWAKE row: its names, codes, UCHIWAKE_NO and KARI_UCHIWAKE_NO, its kubun values and
 * four nullable flags. Unlike UdtIOMeisaiDetail, it has no [Serializable] or [DataContract]
 * attribute. A row is built either empty or from a UdtIOUchiwakeDetailWithPath.
 */
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOUchiwakeDetail : KUserDataTypeBase
    {
        /// <summary>
        /// Keeps a parameterless constructor, because declaring the copying constructor removes the
        /// implicit one.
        /// </summary>
        public UdtIOUchiwakeDetail()
        {
        }

        /// <summary>
        /// Starts from the fields of the row read with its path
        /// </summary>
        public UdtIOUchiwakeDetail(UdtIOUchiwakeDetailWithPath withPath)
        {
            // Copies from withPath with DataObjectCopy.CopyProperties. UCHIWAKE_NM_PATH has no
            // property here, so the result lacks it.
            DataObjectCopy.CopyProperties(withPath, this);
        }

        public string UCHIWAKE_NM { get; set; }
        public string UPDATE_CD { get; set; }
        public string TANI_NM { get; set; }
        public string UCHIWAKE_BIKO { get; set; }
        public long? KARI_UCHIWAKE_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public int? BUKEN_NO { get; set; }
        public int? UCHIWAKE_SU_UCHI_KBN { get; set; }
        public int? UCHIWAKE_KIN_UCHI_KBN { get; set; }
        public int? UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN { get; set; }
        public int? UCHIWAKE_NM_RENDO_MOTO_TEI_KBN { get; set; }
        public int? UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN { get; set; }
        public int? UCHIWAKE_SU_RENDO_MOTO_TEI_KBN { get; set; }
        public int? UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN { get; set; }
        public int? UCHIWAKE_TN_RENDO_MOTO_TEI_KBN { get; set; }
        /// <summary>
        /// The four _FLG properties are bool?, so each is true, false, or null when unset.
        /// </summary>
        public bool? HAIJO_FLG { get; set; }
        public bool? KANKEIGIRI_FLG { get; set; }
        public bool? TN_HENKO_SENTAKU_FLG { get; set; }
        public bool? SU_HENKO_SENTAKU_FLG { get; set; }
        public long? UCHIWAKE_NO { get; set; }
        public int? JUZOKU_GYOSU { get; set; }
    }
}
