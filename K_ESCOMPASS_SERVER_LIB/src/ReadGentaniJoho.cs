using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 原単位情報取得用パラメータクラス
    /// </summary>
    public static class ReadGentaniJoho
    {
        /// <summary>
        /// 原単位情報Dataクラスのパラメータ名
        /// 物件No
        /// </summary>
        public const string PRM_BUKEN_NO = "BUKEN_NO";

        /// <summary>
        /// 原単位情報Dataクラスのパラメータ名
        /// 計算区分
        /// </summary>
        public const string PRM_CALC_KBN = "CALC_KBN";


        /// <summary>
        /// 原単位情報Dataクラスのパラメータ型
        /// </summary>
        public static readonly Type TYPE_UDTKAISHAHIKAKUHYO = typeof(UdtGentaniJoho);
    }
}
