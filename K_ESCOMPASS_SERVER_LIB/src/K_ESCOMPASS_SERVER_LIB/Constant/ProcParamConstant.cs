using System;
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant
{
    /// <summary>
    /// プロシージャクラスに共通する定数クラス
    /// </summary>
    public class ProcParamConstant
    {
        /// <summary>"識別文字列"</summary>
        public const String SHIKIBETSU_MOJIRETSU = "SHIKIBETSU_MOJIRETSU";

        /// <summary>"ログインID"</summary>
        public const String LOGIN_ID = "LOGIN_ID";
        /// <summary>"ユーザパスワード"</summary>
        public const String USER_PASS = "USER_PASS";
        /// <summary>"旧パスワード"</summary>
        public const String OLD_PASSWORD = "OLD_PASSWORD";
        /// <summary>"新パスワード"</summary>
        public const String NEW_PASSWORD = "NEW_PASSWORD";

        /// <summary>"物件No"</summary>
        public const String BUKKEN_NO = "BUKKEN_NO";
        /// <summary>"内訳No"</summary>
        public const String UCHIWAKE_NO = "UCHIWAKE_NO";

        /// <summary>"更新プログラム名"</summary>
        public const String UPDATE_PG = "UPDATE_PG";

        /// <summary>"プロジェクト番号"</summary>
        public const String PROJECT_NO = "PROJECT_NO";
    }
}
