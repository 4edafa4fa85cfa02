using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 共力他社比較対照表情報取得用パラメータクラス
    /// </summary>
    public static class ReadGenkaShukeiCdRange
    {
        /// <summary>
        /// 共力他社比較対照表情報Dataクラスのパラメータ名
        /// 物件No
        /// </summary>
        public const string PRM_BUKEN_NO = "BUKEN_NO";

        /// <summary>
        /// 共力他社比較対照表情報Dataクラスのパラメータ型
        /// </summary>
        public static readonly Type TYPE_UDTKAISHAHIKAKUHYO = typeof(UdtKaishaHikakuhyo);
    }
}
