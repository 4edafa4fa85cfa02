using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 発注先情報取得用のパラメータクラス
    /// </summary>
    public static class ReadMstHachusaki
    {
        /// <summary>
        /// 発注先CDのパラメータ
        /// </summary>
        public const string PRM_HACHUSAKI_CD_PRM = "HACHUSAKI_CD";

		/// <summary>
        /// 返却のデータ型
		/// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtHachusaki);
    } 
}
