/*
 * Carries twelve bool? flags, twenty-two record sequences and one byte array in one object with no
 * logic. Every member is null until assigned; a flag left unset is null, not false. The sequences
 * are typed IEnumerable, so a deferred query assigned to one runs again each time it is
 * enumerated.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSystemMstImport
    {
        /// <summary>
        /// Nothing in this class links a flag to any sequence, so a flag being set to true does not
        /// mean that a related sequence is non-null.
        /// </summary>
        public bool? kanriInfFlg { get; set; }
        public bool? kagamiYokoshoFlg { get; set; }
        public bool? loginUserFlg { get; set; }
        public bool? bangoTableFlg { get; set; }
        public bool? excelOutFlg { get; set; }
        public bool? columnPatternFlg { get; set; }
        public bool? nishiBukenSettingFlg { get; set; }
        public bool? nishiPrintShoshikiFlg { get; set; }
        public bool? nishiKagamiYokoshoFlg { get; set; }
        public bool? nishiBangoMasterFlg { get; set; }
        public bool? nishiUserSettingFlg { get; set; }
        public bool? nishiExcelOutSettingFlg { get; set; }
        /// <summary>
        /// Has the same element type as WsMitsumoriInitializeInf.BukenSetei, so that list can be
        /// assigned here directly.
        /// </summary>
        public IEnumerable<UdtIOBukenSetei> iOBukenSetei { get; set; }
        public IEnumerable<UdtIOBukenSeteiDetail> iOBukenSeteiDetail { get; set; }
        /// <summary>
        /// The print members here use the UdtMstPrint types, the same element types as in
        /// WsMitsumoriPrintSeteiData, so they can be assigned between those two classes directly.
        /// </summary>
        public IEnumerable<UdtMstPrintSetei> printSetei { get; set; }
        public IEnumerable<UdtMstPrintSeteiDetail> printSeteiDetail { get; set; }
        public IEnumerable<UdtMstPrintKaisoSetei> printKaisoSetei { get; set; }
        public IEnumerable<UdtMstPrintBikoSetei> printBikoSetei { get; set; }
        public IEnumerable<UdtMstPrintIshikiSetei> printIshikiSetei { get; set; }
        public IEnumerable<UdtMstPrintTemplate> printTemplate { get; set; }
        public IEnumerable<UdtMstHasuKbn> hasuKbn { get; set; }
        public IEnumerable<UdtMstHasuKbnDetail> hasuKbnDetail { get; set; }
        public IEnumerable<UdtMstTani> tani { get; set; }
        public IEnumerable<UdtMstKagami> kagami { get; set; }
        public IEnumerable<UdtMstYoko> yokosho { get; set; }
        public IEnumerable<UdtMstYokoDetail> yokoDetail { get; set; }
        public IEnumerable<UdtMstUser> user { get; set; }
        public IEnumerable<UdtMstBangoType> bangoType { get; set; }
        public IEnumerable<UdtMstUchiwakeKigo> uchiwakeKigo { get; set; }
        public IEnumerable<UdtExcelTeikyo> excelTeikyo { get; set; }
        public IEnumerable<UdtIOColumnPattern> columnPattern { get; set; }
        public IEnumerable<UdtIOColumnPatternDetail> columnPatternDetali { get; set; }
        public IEnumerable<UdtIOColumnPatternHeader> columnPatternHeader { get; set; }
        public IEnumerable<UdtMstKeisanPattern> keisanPattern { get; set; }
        /// <summary>
        /// The setter stores the array reference as given, so changes made to that array after
        /// assigning it are visible through this property; when unset it is null.
        /// </summary>
        public byte[] columnPatternDetaliFile { get; set; }
    }
}
