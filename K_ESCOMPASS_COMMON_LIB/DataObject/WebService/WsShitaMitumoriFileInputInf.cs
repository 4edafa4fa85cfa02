/*
 * Holds the mode values, int? row colors, bool? switches and four record sequences in one object
 * with no logic. Every member, including each color, is null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsShitaMitumoriFileInputInf
    {
        public int? gyoshaKbn { get; set; }
        public IEnumerable<UdtShitamitsumoriGyoshaInf> shitaMitsumoriGyoshaInf { get; set; }
        public IEnumerable<UdtIOShitaMitsumori> ioShitaMitsumori { get; set; }
        public int? modeKbn { get; set; }
        /// <summary>
        /// The three row colors are held as int? numbers; when one is unset it is null, not 0, so
        /// null must be handled before it is used as a color value.
        /// </summary>
        public int? gyoshaAddRowColor { get; set; }
        public int? houteiFukurihiRowColor { get; set; }
        public int? keihiKanrenRowColor { get; set; }
        public bool? torikomiFileBetsubukenFlg { get; set; }
        public int? hikakuMototeiKbn { get; set; }
        /// <summary>
        /// Only a bool?, so an if test needs == true.
        /// </summary>
        public bool? kamokubetsuFlg { get; set; }
        public IEnumerable<UdtIOKamokubetsuShitaMitsumori> ioKamokubetsuShitaMitsumori { get; set; }
        public IEnumerable<UdtKamokubetsuShitamitsumoriGyoshaInf> kamokubetsuShitaMitsumoriGyoshaInf { get; set; }
    }
}
