/*
 * Returns fifteen record sequences in one object, one sequence per kind of row, with order and
 * contents left to whoever fills it. None of the properties has an initializer, so any list that
 * is not filled stays null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Serializable lets runtime serializers that honour the attribute store each auto-property's
    /// backing field; that only succeeds when every object held in the sequences is serializable
    /// too.
    /// </summary>
    [Serializable]
    public class WsDatateikyoRet
    {
        public IEnumerable<UdtDatateikyoKagamiRet> KagamiRetList { get; set; }
        public IEnumerable<UdtDatateikyoUchiwakeInfRet> UchiwakeInfRetList { get; set; }
        public IEnumerable<UdtDatateikyoUchiwakeDetailRet> UchiwakeDetailRetList { get; set; }
        public IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> UchiwakeTekiyoRetList { get; set; }
        public IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> KeihiInfRetList { get; set; }
        public IEnumerable<UdtDatateikyoUchiwakeRomuInfRet> UchiwakeRomuInfRetList { get; set; }
        public IEnumerable<UdtDatateikyoMeisaiInfRet> MeisaiInfRetList { get; set; }
        public IEnumerable<UdtDatateikyoMeisaiDetailRet> MeisaiDetailRetList { get; set; }
        public IEnumerable<UdtDatateikyoMeisaiTekiyoRet> MeisaikeTekiyoRetList { get; set; }
        public IEnumerable<UdtDatateikyoKohiDetailRet> KohiDetailRetList { get; set; }
        public IEnumerable<UdtDatateikyoIshikiDetailRet> IshikiDetailRetList { get; set; }
        public IEnumerable<UdtIOBukenSeteiDetail> BukenDetailSeteiRetList { get; set; }
        public IEnumerable<UdtGroupSimulation> BukenGroupSimulationList { get; set; }
        /// <summary>
        /// MeisaiDALRIVOBikoList holds UdtMeisaiDALRIVOBiko, while WsMeisaiData uses
        /// UdtIOMeisaiDALRIVOBiko for its list of the same name, so the two classes do not share
        /// that element type.
        /// </summary>
        public IEnumerable<UdtMeisaiDALRIVOBiko> MeisaiDALRIVOBikoList { get; set; }
        public IEnumerable<UdtUchiwakeDALRIVOBiko> UchiwakeDALRIVOBikoList { get; set; }
    }
}
