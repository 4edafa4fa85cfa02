/*
 * Groups constants for one procedure: two parameter-name strings and a Type value, IEnumerable of
 * UdtTorikomiUchiwakeInf, describing its output.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// ReadUchiwakeNoShitamiUchiwakeNmCheck
    /// </summary>
    public static class ReadUchiwakeNoShitamiUchiwakeNmCheck
    {
        /// <summary>
        /// 取込先内訳No
        /// </summary>
        public const string PRM_TORI_SAKI_UCHIWAKE_NO_BIGINT = "UdtTorikomiUchiwakeInf";

        /// <summary>
        /// 型 取込内訳情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(IEnumerable<UdtTorikomiUchiwakeInf>);
        /// <summary>
        /// Holds the same string as PRM_TORI_SAKI_UCHIWAKE_NO_BIGINT, so either constant yields the
        /// identical name "UdtTorikomiUchiwakeInf".
        /// </summary>
        public const string PARA_UdtTorikomiUchiwakeInf = "UdtTorikomiUchiwakeInf";
    }
}
