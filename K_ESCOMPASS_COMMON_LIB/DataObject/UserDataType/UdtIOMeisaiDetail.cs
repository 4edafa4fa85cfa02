/*
 * Holds one MEISAI row for export and transfer. [Serializable] lets BinaryFormatter write it, and
 * [DataContract] with [DataMember] picks the properties that data-contract serializers include. A
 * row is built either empty or from a UdtIOMeisaiDetailWithPath; that type's extra path strings
 * have no place here, so they are dropped.
 */
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    // Written by BinaryFormatter (H000_DataExport, as its Datateikyo row) and sent as JSON: each property needs [DataMember]
    [Serializable, DataContract]
    public class UdtIOMeisaiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// Keeps an explicit parameterless constructor. C# removes the implicit one once the
        /// copying constructor is declared, and code that writes new UdtIOMeisaiDetail() depends on
        /// it.
        /// </summary>
        public UdtIOMeisaiDetail()
        {
        }

        /// <summary>
        /// Starts from the fields of the row read with its path
        /// </summary>
        public UdtIOMeisaiDetail(UdtIOMeisaiDetailWithPath withPath)
        {
            // Fills this instance through DataObjectCopy.CopyProperties. Only properties declared
            // on this class can receive values, so UCHIWAKE_NM_PATH and MEISAI_NM_PATH are not
            // carried over.
            DataObjectCopy.CopyProperties(withPath, this);
        }

        /// <summary>
        /// The blank line below does not detach this attribute, so it still marks MEISAI_NM. Any
        /// property added without [DataMember] is left out of the data contract.
        /// </summary>
        [DataMember]

        public string MEISAI_NM { get; set; }
        [DataMember]
        public string UPDATE_CD { get; set; }
        [DataMember]
        public string TANI_NM { get; set; }
        [DataMember]
        public string MEISAI_BIKO { get; set; }
        [DataMember]
        public long? MEISAI_NO { get; set; }
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }
        [DataMember]
        public int? BUKEN_NO { get; set; }
        [DataMember]
        public int? JUZOKU_GYOSU { get; set; }
        [DataMember]
        public DateTime? USER_LAST_TS { get; set; }
        [DataMember]
        public decimal? MEISAI_SU { get; set; }
        [DataMember]
        public decimal? MEISAI_KG { get; set; }
        [DataMember]
        public int? MEISAI_KIGO_RENDO_MOTO_TEI_KBN { get; set; }
        [DataMember]
        public int? MEISAI_NM_RENDO_MOTO_TEI_KBN { get; set; }
        [DataMember]
        public int? MEISAI_TEKI_RENDO_MOTO_TEI_KBN { get; set; }
        [DataMember]
        public int? MEISAI_SU_RENDO_MOTO_TEI_KBN { get; set; }
        [DataMember]
        public int? MEISAI_TANI_RENDO_MOTO_TEI_KBN { get; set; }
        [DataMember]
        public int? MEISAI_TN_RENDO_MOTO_TEI_KBN { get; set; }
        [DataMember]
        public long? KARI_MEISAI_NO { get; set; }
        [DataMember]
        public int? MEISAI_SUB_GROUP_CODE { get; set; }
        [DataMember]
        public int? MEISAI_KAI_FLG { get; set; }
        [DataMember]
        public long? OYA_MEISAI_NO { get; set; }
        [DataMember]
        public int? MEISAI_SU_UCHI_KBN { get; set; }
        [DataMember]
        public int? MEISAI_KIN_UCHI_KBN { get; set; }
    }
}
