using System;
using System.Collections.Generic;
using System.ServiceModel.Activation;
using System.Data;
using System.Linq;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    /* --------------------------------------------------------------------------------------
     * システム　　：　動的スケジューリングシステム
     * サブシステム：　K0B0B：マスタメンテ系
     * 処　理　 名：　世代調整管理取得クラス
     * 作　成　 日：　2019.7.18
     * ------------ ----------------------------------- */

    public class K0B0_MstSedaiChoseiKanri : KServiceBase, IK0B0_MstSedaiChoseiKanri
    {
        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　G e t M s t S e d a i K a n r i L i s t                    　　　*/
        /* 　機能　　　 ：　GET　MST_MAINTE_SEDAI_KANRI_LISTを取得する　                  　　 */
        /* 　戻　り　値 ：　世代調整管理リスト                                                 */
        /* 　引　　数　 ：　なし                                                               */
        /*--------------------------------------------------------------------------------------*/   
        public IEnumerable<UdtMstSedaiKanri> GetMstSedaiKanriList()
        {         
            // Zero rows report NotFound and the empty list is still returned. No placeholder row
            // is added here.
            IEnumerable<UdtMstSedaiKanri> mstSedaiKanriLst;  // 世代調整管理リスト
            
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteSedaiKanriList).Name))
            {
                mstSedaiKanriLst = dba.ExecProcedure<UdtMstSedaiKanri>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    if (mstSedaiKanriLst.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST.NotFound);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST.Success);
                    }                    
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST.DataBaseAccessError);
                }
            }  

            // The list is returned whatever the status, including on DataBaseAccessError.
            return this.returnResponse(mstSedaiKanriLst);
        }


        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　G e t M s t S e d a i K a n r i D e t a i l L i s t        　　　*/
        /* 　機能　　　 ：　GET　MST_MAINTE_SEDAI_KANRI_DETAIL_LISTを取得する　           　　 */
        /* 　戻　り　値 ：　世代調整管理明細リスト                                             */
        /* 　引　　数　 ：　なし                                                               */
        /*--------------------------------------------------------------------------------------*/   
        public IEnumerable<UdtMstSedaiKanriDetail> GetMstSedaiKanriDetailList()
        {         
            // The detail read shares the K0B0_GET_SEDAIKANRI_LIST status group with the header
            // read, so the status does not say which read ran.
            IEnumerable<UdtMstSedaiKanriDetail> mstSedaiKanriDetailLst;  // 世代調整管理明細リスト
            
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteSedaiKanriDetailList).Name))
            {
                mstSedaiKanriDetailLst = dba.ExecProcedure<UdtMstSedaiKanriDetail>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    if (mstSedaiKanriDetailLst.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST.NotFound);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST.Success);
                    }                    
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST.DataBaseAccessError);
                }
            }  

            return this.returnResponse(mstSedaiKanriDetailLst);
        }

        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　W r i t e M s t S e d a i K a n r i     　　　　　　 　　　       */
        /* 　機能　　　 ：　世代調整管理・明細データを格納する                                  */
        /* 　戻　り　値 ：　なし                                                               */
        /* 　引　　数　 ：　世代調整管理                                                        */
        /*--------------------------------------------------------------------------------------*/
        public void WriteMstSedaiKanri(WsMstMainteSedaiKanri mstSedaiKanri)
        {                       
            // Header and detail rows go to the procedure in one call. Unlike the
            // rounding-adjustment writes there is no parent table. The outcome is reported through
            // K0B0_GET_SEDAIKANRI_LIST, the read status group.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteSedaiKanri).Name))
            {
                // These names must match the procedure's table-valued parameters, and each table's
                // columns must match its table type.
                dba.SetParam("UdtMstSedaiKanri",        SqlDbType.Structured, mstSedaiKanri.MstSedaiKanriList.List2DataTable()); 
                dba.SetParam("UdtMstSedaiKanriDetail",  SqlDbType.Structured, mstSedaiKanri.MstSedaiKanriDetailList.List2DataTable()); 
                dba.ExecProcedure();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST.Success);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST.DataBaseAccessError);
                }
            }           

            // No payload is returned, so the caller reads the outcome from the status alone.
            this.returnResponse();
        }
    }
}
