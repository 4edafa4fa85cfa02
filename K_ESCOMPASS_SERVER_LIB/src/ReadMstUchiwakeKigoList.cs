using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 内訳付記号マスタ取得処理
    /// </summary>
    public static class ReadMstUchiwakeKigoList
    {
        #region 返却値の型

        /// <summary>
        /// 内訳付記号マスタ取得処理戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeKigoListRet);

        #endregion
    }
}
