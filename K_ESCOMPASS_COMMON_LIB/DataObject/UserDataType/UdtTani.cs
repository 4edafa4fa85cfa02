/*
 * A full row built around TANI_CD: its name strings, three bool? flags, two int? display numbers
 * and TANKA_INJI_FLG, followed by CREATE_ and UPDATE_ triples of login ID, DateTime? and program
 * string. Every value-type member is nullable, so a partly filled row leaves the rest null rather
 * than zero or false.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public class UdtTani : KUserDataTypeBase
    {
        public int? BUKEN_NO { get; set; }
        public string TANI_CD { get; set; }
        public string TANI_NM { get; set; }
        public string TANI_LANG2_NM { get; set; }
        public bool? KEN_SHOSU_UMU_FLG { get; set; }
        public bool? SET_SHOSU_UMU_FLG { get; set; }
        public bool? SIM_SU_RT_UMU_FLG { get; set; }
        public int? KEN_DISP_NO { get; set; }
        public int? SET_DISP_NO { get; set; }
        public bool? TANKA_INJI_FLG { get; set; }
        public string CREATE_LOGIN_ID { get; set; }
        public DateTime? CREATE_DT { get; set; }
        public string CREATE_PG { get; set; }
        public string UPDATE_LOGIN_ID { get; set; }
        public DateTime? UPDATE_DT { get; set; }
        public string UPDATE_PG { get; set; }
    }
}
