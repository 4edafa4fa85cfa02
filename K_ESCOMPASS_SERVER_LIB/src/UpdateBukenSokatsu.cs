using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 物件情報総括更新用のパラメータクラス
    /// </summary>
    public class UpdateBukenSokatsu
    {
        /// <summary>
        /// 物件Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_BUKEN_INF_TYPE = "UdtBukenInf";

        /// <summary>
        /// 物件Dataクラスのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_BUKEN_INF=typeof(UdtBukenInf);


    }
}
