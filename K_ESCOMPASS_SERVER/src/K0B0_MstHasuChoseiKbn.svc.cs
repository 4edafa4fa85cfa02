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
     * 処　理　 名：　端数調整区分マスタ取得クラス
     * 作　成　 日：　2019.5.20
     * ------------ ----------------------------------- */

    public class K0B0_MstHasuChoseiKbn : KServiceBase, IK0B0_MstHasuChoseiKbn
    {
        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　G e t H a s u K b n L i s t                          　　　　　　　*/
        /* 　機能　　　 ：　GET　HASU_CHOSEI_KBNテーブルからデータを取得する                     */
        /* 　戻　り　値 ：　端数調整区分リスト                                                  */
        /* 　引　　数　 ：　なし                                                                */
        /*--------------------------------------------------------------------------------------*/   
        public IEnumerable<UdtMstHasuKbn> GetHasuKbnList()
        {         
            // Reads every category row. Unlike the other reads in this class, the row count is not
            // checked here, so zero rows still report Success.
            IEnumerable<UdtMstHasuKbn> mstHsKbn;  // 端数調整区分リスト
            
            // The nested Procedure type's name is the string passed here, so renaming that type
            // changes the string passed to getDataBaseAccess.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadHasuKbnList).Name))
            {
                mstHsKbn = dba.ExecProcedure<UdtMstHasuKbn>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.Success);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.DataBaseAccessError);
                }
            }  

            // The list is returned whatever status was set, so callers must check the status
            // before using it.
            return this.returnResponse(mstHsKbn);
        }
        
        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　G e t M s t M a i n t e H a s u K b n L i s t  　　　　　　　        */
        /* 　機能　　　 ：　GET　MST_MAINTE_HASU_KBNテーブルからデータを取得する                 */
        /* 　戻　り　値 ：　端数調整区分リスト                                                  */
        /* 　引　　数　 ：　なし　                                                              */
        /*--------------------------------------------------------------------------------------*/        
        public IEnumerable<UdtMstHasuKbn> GetMstMainteHasuKbnList()
        {
            IEnumerable<UdtMstHasuKbn> mstHsKbn;  // 端数調整区分リスト
            
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteHasuKbnList).Name))
            {
                mstHsKbn = dba.ExecProcedure<UdtMstHasuKbn>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    // Zero rows report NotFound, but the empty list itself is still returned.
                    // There is no placeholder row as in the per-project reads.
                    if (mstHsKbn.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NotFound);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.Success);
                    }                    
                }
                else
                {
                    // On a database error the list is returned as ExecProcedure left it, with
                    // DataBaseAccessError set.
                    this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.DataBaseAccessError);
                }
            }

            return this.returnResponse(mstHsKbn);
        }

        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　G e t M s t M a i n t e H a s u K b n D e t a i l L i s t   　　　　*/
        /* 　機能　　　 ：　GET　MST_MAINTE_HASU_KBNテーブルからデータを取得する                 */
        /* 　戻　り　値 ：　端数調整明細リスト                                                  */
        /* 　引　　数　 ：　なし　                                                              */
        /*--------------------------------------------------------------------------------------*/        
        // 端数調整区分明細リストを取得する
        public IEnumerable<UdtMstHasuKbnDetail> GetMstMainteHasuKbnDetailList()
        {
            // The detail read shares the K0B0_GET_HASUKBN_LIST status group with the category
            // reads, so the status alone does not tell which read produced it.
            IEnumerable<UdtMstHasuKbnDetail> mstHsKbnDetl;  // 端数調整区分リスト
            
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteHasuKbnDetailList).Name))
            {
                mstHsKbnDetl = dba.ExecProcedure<UdtMstHasuKbnDetail>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    if (mstHsKbnDetl.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NotFound);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.Success);
                    }                    
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.DataBaseAccessError);
                }
            }

            return this.returnResponse(mstHsKbnDetl);
        }
        
        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　W r i t e M s t M a i n t e H a s u K b n       　　　　　         　　　                                                               　　　*/
        /* 　機能　　　 ：　MST_MAINTE_HASU_KBN、BUKEN_HASU_KBNテーブルにデータを格納する                                                              　　　 */               
        /* 　戻　り　値 ：　なし                                                                                                                         */
        /* 　引　　数　 ：　端数調整区分リスト　                                                                                                         */
        /*--------------------------------------------------------------------------------------*/
        public void WriteMstMainteHasuKbn(WsMstMainteHasuKbn mstHasuKbn)
        {      
            // Categories, details and the single parent category are sent in one procedure call.
            // The write reports through K0B0_GET_HASUKBN_LIST, the same status group as the reads.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteHasuKbn).Name))
            {
                // 親区分を生成
                IEnumerable<UdtMstHasuKbn> oyaMstHasuKbnLst = new List<UdtMstHasuKbn>() { mstHasuKbn.OyaMstHasuKbn };

                // These names must match the procedure's table-valued parameters, and each table's
                // columns must match its table type. The parent is wrapped in a one-element list
                // above because a structured parameter takes a table, so its table is always built
                // from exactly one item.
                dba.SetParam("UdtMstHasuKbn",        SqlDbType.Structured, mstHasuKbn.MstHasuKbnList.List2DataTable());
                dba.SetParam("UdtMstHasuKbnDetail",  SqlDbType.Structured, mstHasuKbn.MstHasuKbnDetailList.List2DataTable());   
                dba.SetParam("UdtMstHasuKbnOya",     SqlDbType.Structured, oyaMstHasuKbnLst.List2DataTable());
                dba.ExecProcedure();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.Success);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.DataBaseAccessError);
                }
            }           

            // No payload is returned, so the caller learns the outcome from the status only.
            this.returnResponse();
        }
        
        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　G e t B u k e n H a s u K b n L i s t            　　　　　　　        */
        /* 　機能　　　 ：　GET　BUKEN_HASUKBN_LISTを取得する　                                 */
        /* 　戻　り　値 ：　物件端数区分（調整含む）リスト                                      */
        /* 　引　　数　 ：　物件Ｎｏ                                                            */
        /*--------------------------------------------------------------------------------------*/      
        public IEnumerable<UdtMstHasuKbn> GetBukenHasuKbnList(int? bukenNo)
        {
            // Both per-project reads report through K0B0_GET_BUKEN_HASUKBN_LIST, so the status
            // does not tell the category read from the detail read.
            IEnumerable<UdtMstHasuKbn> hsKbnLst;  // 端数調整リスト
            
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadBukenHasuKbnList).Name))
            {
                // bukenNo may be null. It is passed to BUKEN_NO unchanged.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                hsKbnLst = dba.ExecProcedure<UdtMstHasuKbn>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    if (hsKbnLst.Count() == 0)
                    {
                        // An empty result is replaced by one placeholder row whose HASU_CHOSEI_CD
                        // and DISP_NO are null. Callers therefore never get zero rows, and only
                        // the NotFound status tells the placeholder from real data. Example: 0
                        // rows read, 1 row returned.
                        hsKbnLst = new List<UdtMstHasuKbn>(){new UdtMstHasuKbn() {HASU_CHOSEI_CD = null, DISP_NO = null }};
                        this.setStatus(ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST.NotFound);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST.Success);
                    }
                }
                else
                {
                    // On a database error no placeholder is added, and the list is returned as
                    // ExecProcedure left it.
                    this.setStatus(ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST.DataBaseAccessError);
                }
            }

            return this.returnResponse(hsKbnLst);
        }

        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　G e t B u k e n H a s u K b n D e t a i l L i s t            　　　　　*/
        /* 　機能　　　 ：　GET　BUKEN_HASUKBN_DETAIL_LISTを取得する　                         　*/
        /* 　戻　り　値 ：　物件端数区分（調整含む）リスト                                      */
        /* 　引　　数　 ：　物件Ｎｏ                                                            */
        /*--------------------------------------------------------------------------------------*/    
        public IEnumerable<UdtMstHasuKbnDetail> GetBukenHasuKbnDetailList(int? bukenNo)
        {
            IEnumerable<UdtMstHasuKbnDetail> hsKbnDetlLst;  // 端数調整リスト
            
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadBukenHasuKbnDetailList).Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                hsKbnDetlLst = dba.ExecProcedure<UdtMstHasuKbnDetail>();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    if (hsKbnDetlLst.Count() == 0)
                    {
                        // This follows the same placeholder rule as the category read: 0 detail
                        // rows read gives one row with null HASU_CHOSEI_CD and DISP_NO, flagged by
                        // NotFound.
                        hsKbnDetlLst = new List<UdtMstHasuKbnDetail>(){new UdtMstHasuKbnDetail() {HASU_CHOSEI_CD = null, DISP_NO = null }};
                        this.setStatus(ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST.NotFound);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST.Success);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST.DataBaseAccessError);
                }
            }

            return this.returnResponse(hsKbnDetlLst);
        }

        /*--------------------------------------------------------------------------------------*/
        /* 　関数名　　 ：　W r i t e B u k e n H a s u K b n                 　　　　　　　      */
        /* 　機能　　　 ：　MST_MAINTE_HASUKBN,BUKEN_HASU_KBNテーブルにデータを格納する　        */     
        /* 　戻　り　値 ：　なし                                                                */
        /* 　引　　数　 ：　マスタ端数調整区分リスト　                                          */
        /*--------------------------------------------------------------------------------------*/
        public void WriteBukenHasuKbn(WsMstMainteHasuKbn mstHasuKbn)
        {      
                   
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.WriteBukenHasuKbn).Name))
            {
                // 親区分を生成
                IEnumerable<UdtMstHasuKbn> oyaMstHasuKbnLst = new List<UdtMstHasuKbn>() { mstHasuKbn.OyaMstHasuKbn };

                // The same three tables as the general write are sent, plus the project number
                // taken from the request.
                dba.SetParam("BUKEN_NO",             SqlDbType.Int, mstHasuKbn.BUKEN_NO);
                dba.SetParam("UdtMstHasuKbn",        SqlDbType.Structured, mstHasuKbn.MstHasuKbnList.List2DataTable());
                dba.SetParam("UdtMstHasuKbnDetail",  SqlDbType.Structured, mstHasuKbn.MstHasuKbnDetailList.List2DataTable());
                dba.SetParam("UdtMstHasuKbnOya",     SqlDbType.Structured, oyaMstHasuKbnLst.List2DataTable());
                dba.ExecProcedure();

                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.Success)
                {
                    // The per-project write reports through K0B0_GET_BUKEN_HASUKBN_LIST, the
                    // status group it shares with the per-project reads.
                    this.setStatus(ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST.Success);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST.DataBaseAccessError);
                }
            }          

            this.returnResponse();
        }
    }
}
