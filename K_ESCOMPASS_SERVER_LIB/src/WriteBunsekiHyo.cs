using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 外部分析表情報登録用のパラメータクラス
    /// </summary>
    public static class WriteBunsekiHyo
    {
        /// <summary>
        /// 外部分析表情報Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_UDTBUNSEKIHYO = "UdtBunsekihyo";

        /// <summary>
        /// 外部分析表情報Dataクラスのパラメータ型
        /// </summary>
        public static readonly Type TYPE_UDTBUNSEKIHYO = typeof(UdtBunsekihyo);
    }
}
