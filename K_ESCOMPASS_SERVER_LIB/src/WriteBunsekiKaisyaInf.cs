using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 外部分析表会社情報登録用のパラメータクラス
    /// </summary>
    public static class WriteBunsekiKaisyaInf
    {
        /// <summary>
        /// 外部分析表会社情報Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_UDTBUNSEKIHYOKAISHAINF = "UdtBunsekihyoKaishaInf";

        /// <summary>
        /// 外部分析表会社情報Dataクラスのパラメータ型
        /// </summary>
        public static readonly Type TYPE_UDTBUNSEKIHYOKAISHAINF = typeof(UdtBunsekihyoKaishaInf);
    }
}
