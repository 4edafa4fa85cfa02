/*
 * Gathers a bukenNo, one bool? flag and fourteen record sequences in one object with no logic.
 * Every member is null until assigned, and none of the sequences is created empty by default. All
 * member names start with a lower-case letter, so any name-matching code must use exactly this
 * casing.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMitsumoriPrintSeteiData
    {
        public int? bukenNo { get; set; }
        /// <summary>
        /// Being bool?, this flag needs an explicit == true test; null is treated as neither true
        /// nor false.
        /// </summary>
        public bool? oyakaisoHanteiFlg { get; set; }
        public IEnumerable<UdtMstPrintTemplate> templateInf { get; set; }
        public IEnumerable<UdtUchiwakeKigoListRet> kigoInfo { get; set; }
        public IEnumerable<UdtMstPrintSetei> printsetei { get; set; }
        public IEnumerable<UdtMstPrintSeteiDetail> printSeteiDatail { get; set; }
        public IEnumerable<UdtMstPrintKaisoSetei> printKaisoSetei { get; set; }
        public IEnumerable<UdtMstPrintBikoSetei> printBikoSetei { get; set; }
        public IEnumerable<UdtMstPrintIshikiSetei> printIshikiSetei { get; set; }
        public IEnumerable<UdtMstKagami> kagamiInf { get; set; }
        public IEnumerable<UdtMstYoko> yokoshoInf { get; set; }
        public IEnumerable<UdtExcelTeikyo> excelTeikyo { get; set; }
        /// <summary>
        /// syumokuMst, kamokuMst and saimokuMst have three different element types, so each must be
        /// filled from its own matching list.
        /// </summary>
        public IEnumerable<UdtReadShumokuListRet> syumokuMst { get; set; }
        public IEnumerable<UdtReadKamokuListRet> kamokuMst { get; set; }
        public IEnumerable<UdtReadSaimokuListRet> saimokuMst { get; set; }
        public IEnumerable<UdtMstBangoType> bangoTypeMst { get; set; }
    }
}
