using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 物件番号、完了区分リスト用のパラメータクラス
    /// </summary>
    public static class ReadDatMeisaiDetailByBukenNoMotoTeiKbn
    {
        /// <summary>
        /// 物件番号、完了区分DataクラスのP名
        /// </summary>
        public const string PRM_BUKEN_NO_MOTOTEIKBN_LIST_TYPE = "UdtBukenNoMotoTeiKbn";

        /// <summary>
        /// 原単位・単価取得Dataクラスのパラメータのタイプ
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtZairyoHikakuHyoRet);

    }


}
