using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// UpdateTankaプロシージャ
    /// </summary>
    public static class UpdateTanka
    {
        #region "変数"

        /// <summary>
        /// パラメータ名：(INTEGER)
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// パラメータ名：(UDTBukenTankaPrm)
        /// 物件単価取得条件型
        /// </summary>
        public const string PRM_BUKEN_TANKA_PRM_TYPE = "UdtBukenTankaPrm";

        /// <summary>
        /// パラメータ名：(UDTUwagakiSeteiPrm)
        /// 上書き設定条件型
        /// </summary>
        public const string PRM_UWAGAKI_SETEI_PRM_TYPE = "UdtUwagakiSeteiPrm";

        #endregion

        #region "型情報"

        /// <summary>
        /// 物件単価取得プロシージャの型情報
        /// </summary>
        public static readonly Type TYPE_BUKEN_TANKA_PRM = typeof(UdtBukenTankaPrm);

        /// <summary>
        /// 上書き詳細取得プロシージャの型情報
        /// </summary>
        public static readonly Type TYPE_UWAGAKI_SETEI_PRM = typeof(UdtUwagakiSeteiPrm);

        #endregion

    }
}
