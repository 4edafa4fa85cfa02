/*
 * Gathers in one object every row set a mitsumori write may involve: uchiwake and meisai info,
 * detail, tekiyo and display-number lists, fuzoku, kohi, ishiki and DALRIVO biko rows, buken
 * settings and keys, child-delete lists and move values. It holds data only, and every member is a
 * nullable value or a reference, so a caller fills just the parts one write needs and the rest
 * arrive null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsWriteMitsumoriPrm
    {
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetail { get; set; }
        public IEnumerable<UdtIOMeisaiInf> MeisaiInf { get; set; }
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetail { get; set; }
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyo { get; set; }
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInf { get; set; }
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyo { get; set; }
        public IEnumerable<UdtUchiwakeDispNo> UchiwakeDispNo { get; set; }
        public IEnumerable<UdtMeisaiDispNo> MeisaiDispNo { get; set; }
        public IEnumerable<UdtIOUchiwakeKeihiInf> UchiwakeKeihiInf { get; set; }
        public IEnumerable<UdtIOUchiwakeRomuInf> UchiwakeRomuInf { get; set; }
        public IEnumerable<UdtMeisaiFuzokuDetail> MeisaiFuzokuDetail { get; set; }
        public IEnumerable<UdtIOKohiDetail> KohiDetail { get; set; }
        public IEnumerable<UdtIOIshikiDetail> IshikiDetail { get; set; }
        public IEnumerable<UdtIOUchiwakeDALRIVOBiko> UchiwakeDALRIVOBiko { get; set; }
        public IEnumerable<UdtIOMeisaiDALRIVOBiko> MeisaiDALRIVOBiko { get; set; }
        public int? BukenNo { get; set; }
        public int? Option_Cd { get; set; }
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetail { get; set; }
        public IEnumerable<UdtKeyBukenUchiwakePrm> KeyBukenUchiwakePrm { get; set; }
        public bool? IsReCalc { get; set; }
        /// <summary>
        /// UchiwakeInf, ChildDelUchiwakeInfOnUchiwake and ChildDelUchiwakeInfOnMeisai share the
        /// UdtIOUchiwakeInf row type, so only the property name tells which set a row belongs to.
        /// </summary>
        public IEnumerable<UdtIOUchiwakeInf> ChildDelUchiwakeInfOnUchiwake { get; set; }
        public IEnumerable<UdtIOUchiwakeInf> ChildDelUchiwakeInfOnMeisai { get; set; }
        public IEnumerable<UdtIOMeisaiInf> ChildDelMeisaiInf { get; set; }
        public UdtBukenInf BukenInf { get; set; }
        public UdtIOBukenSetei BukenSetei { get; set; }
        /// <summary>
        /// The three MoveOut numbers are long? while BukenNo and NewDispNo are int?, so keep those
        /// widths when filling them.
        /// </summary>
        public long? MoveOutKariMeisaiNo { get; set; }
        public long? MoveOutMeisaiNo { get; set; }
        public IEnumerable<UdtIOUchiwakeInf> MoveUchiwakeInf { get; set; }
        public IEnumerable<UdtIOMeisaiInf> MoveMeisaiInf { get; set; }
        public long? MoveOutUchiwakeNo { get; set; }
        public int? NewDispNo { get; set; }
    }
}
