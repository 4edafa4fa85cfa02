/*
 * Names two parameters, SEDAI_NO and a second one whose value is the simple name of the class in
 * TYPE_KEY_BUNYA_DAI_CHU_SHO_BUNRUI_PRM, and gives that Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteBunDaiChuShobunruiTree
    {
        #region パラメータ名称
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        public const string PRM_KEY_BUNYA_DAI_CHU_SHO_BUNRUI_PRM_TYPE = "UdtKeyBunyaDaiChuShoBunruiPrm";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtKeyBunyaDaiChuShoBunruiPrm)
        /// </summary>
        public static readonly Type TYPE_KEY_BUNYA_DAI_CHU_SHO_BUNRUI_PRM = typeof(UdtKeyBunyaDaiChuShoBunruiPrm);
        #endregion
    }
}
