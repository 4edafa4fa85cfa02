using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 外部分析表情使用帳票No更新用のパラメータクラス
    /// </summary>
    public static class SetKaishaDispNo
    {
        /// <summary>
        /// 外部分析表情報Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_UDTBUNSEKIHYOKAISHA = "UdtBunsekihyoKaishaInf";

        /// <summary>
        /// 外部分析表情報Dataクラスのパラメータ型
        /// </summary>
        public static readonly Type TYPE_UDTBUNSEKIHYO = typeof(UdtBunsekihyoKaishaInf);
    }
}
