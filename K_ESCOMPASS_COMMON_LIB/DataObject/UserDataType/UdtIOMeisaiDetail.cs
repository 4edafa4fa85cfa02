using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtIOMeisaiDetail : KUserDataTypeBase
    {
        public UdtIOMeisaiDetail()
        {
        }

        /// <summary>
        /// Starts from the fields of the row read with its path
        /// </summary>
        public UdtIOMeisaiDetail(UdtIOMeisaiDetailWithPath withPath)
        {
            DataObjectCopy.CopyProperties(withPath, this);
        }

        public string MEISAI_NM { get; set; }
        public string UPDATE_CD { get; set; }
        public string TANI_NM { get; set; }
        public string MEISAI_BIKO { get; set; }
        public long? MEISAI_NO { get; set; }
        public int? MOTO_TEI_KBN { get; set; }
        public int? BUKEN_NO { get; set; }
        public int? JUZOKU_GYOSU { get; set; }
        public DateTime? USER_LAST_TS { get; set; }
        public decimal? MEISAI_SU { get; set; }
        public decimal? MEISAI_KG { get; set; }
        public int? MEISAI_KIGO_RENDO_MOTO_TEI_KBN { get; set; }
        public int? MEISAI_NM_RENDO_MOTO_TEI_KBN { get; set; }
        public int? MEISAI_TEKI_RENDO_MOTO_TEI_KBN { get; set; }
        public int? MEISAI_SU_RENDO_MOTO_TEI_KBN { get; set; }
        public int? MEISAI_TANI_RENDO_MOTO_TEI_KBN { get; set; }
        public int? MEISAI_TN_RENDO_MOTO_TEI_KBN { get; set; }
        public long? KARI_MEISAI_NO { get; set; }
        public int? MEISAI_SUB_GROUP_CODE { get; set; }
        public int? MEISAI_KAI_FLG { get; set; }
        public long? OYA_MEISAI_NO { get; set; }
        public int? MEISAI_SU_UCHI_KBN { get; set; }
        public int? MEISAI_KIN_UCHI_KBN { get; set; }
    }
}
