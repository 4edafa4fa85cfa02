/*
 * These service methods gather rows, build per-row parameter objects for helper loaders and
 * writers, and turn any null or false result into an error status through setStatus and
 * returnResponse. GetMeisaiInitData first loads the detail rows, then splits each row into four
 * parallel parameter lists and calls four loaders in a fixed order, stopping at the first null.
 * GetMeisaiInitDataReplace does the same for two of those lists, using rows the client sends, and
 * can also read the rows already stored under the parent. WriteMitsumoriData runs its settings
 * upserts, the main write, an optional second write for moved data, a deletion and a recalculation
 * in that order. UpdateAllBukenNo runs one stored procedure and maps its return code to a status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    public partial class E010_Mitsumori : Base.KServiceBase , IE010_Mitsumori
    {

        /// <summary>
        /// 明細初期表示データを取得する
        /// </summary>
        /// <param name="prm"></param>
        public WsMeisaiInitRet GetMeisaiInitData(WsMeisaiInitPrm prm)
        {
            // ret is filled one list at a time. On any failure it is dropped and a typed null goes
            // to returnResponse, so a partly filled result is never sent back.
            WsMeisaiInitRet ret = new WsMeisaiInitRet();

            //内外書区分
            int wk_naigaigai_kbn = 0;

            //明細情報取得
            ret.MeisaiInfList = meisaiInfInitialList(prm.MeisaiInfInitList);
            // Only null counts as failure here. An empty list passes, the loop below adds nothing,
            // and each later loader then gets an empty list.
            if (ret.MeisaiInfList == null)
            {
                //エラーセット
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA.INIT_MEISAI_INF_ERR);
                // The cast gives the null argument a static type, so the call resolves to the
                // WsMeisaiInitRet form of returnResponse.
                return returnResponse((WsMeisaiInitRet)null);
            }

            //明細詳細情報取得
            List<UdtMeisaiDetailInitialPrm> wk_meisaiDetail_ini_list = new List<UdtMeisaiDetailInitialPrm>();
            // These working variables get a new object on every pass. Each object is added to its
            // list, so all four lists match MeisaiInfList one to one, in the same order.
            UdtMeisaiDetailInitialPrm wk_meisaiDetail_ini = null;

            //明細摘要情報取得
            List<UdtMeisaiTekiyoInitialPrm> wk_meisaitekiyo_ini_list = new List<UdtMeisaiTekiyoInitialPrm>();
            UdtMeisaiTekiyoInitialPrm wk_meisaitekiyo_ini = null;

            //工費明細情報取得
            List<UdtKohiDetailInitialPrm> wk_kohiDetail_ini_list = new List<UdtKohiDetailInitialPrm>();
            UdtKohiDetailInitialPrm wk_kohiDetail_ini = null;

            //意匠明細取得
            List<UdtIshikiDetailInitialPrm> wk_ishikiDetail_ini_list = new List<UdtIshikiDetailInitialPrm>();
            UdtIshikiDetailInitialPrm wk_ishikiDetail_ini = null;

            // Only a gaibu value of exactly 1 sets the flag. Any other value leaves it at 0.
            if (prm.gaibu == 1 && prm.gaibu != null)
            {
                wk_naigaigai_kbn = 1;
            }

            // Each row produces one entry in each of the four lists. The fields copied differ per
            // list, and only the detail parameter gets the parent and maker columns.
            foreach (UdtIOMeisaiInf wk_meisai_inf in ret.MeisaiInfList)
            {

                // 明細詳細データ取得
                wk_meisaiDetail_ini = new UdtMeisaiDetailInitialPrm();
                wk_meisaiDetail_ini.BUKEN_NO = wk_meisai_inf.BUKEN_NO;
                wk_meisaiDetail_ini.MEISAI_NO = wk_meisai_inf.MEISAI_NO;
                wk_meisaiDetail_ini.KARI_MEISAI_NO = wk_meisai_inf.KARI_MEISAI_NO;
                wk_meisaiDetail_ini.OYA_MEISAI_NO = wk_meisai_inf.OYA_MEISAI_NO;
                // The source member OYA_KARI_MEISAI_NO is copied into the differently ordered name
                // KARI_OYA_MEISAI_NO.
                wk_meisaiDetail_ini.KARI_OYA_MEISAI_NO = wk_meisai_inf.OYA_KARI_MEISAI_NO;
                wk_meisaiDetail_ini.MEISHO_CD = wk_meisai_inf.MEISHO_CD;
                wk_meisaiDetail_ini.TEKIYO_CD = wk_meisai_inf.TEKIYO_CD;
                wk_meisaiDetail_ini.NAIGAI_KBN = wk_meisai_inf.NAIGAI_KBN;
                wk_meisaiDetail_ini.BUI_CD = wk_meisai_inf.BUI_CD;
                wk_meisaiDetail_ini.MAKER_CD = wk_meisai_inf.MAKER_CD;
                // This is the same request-level flag for every row, not a value taken from the
                // row.
                wk_meisaiDetail_ini.WITH_GAIBU = wk_naigaigai_kbn;
                wk_meisaiDetail_ini_list.Add(wk_meisaiDetail_ini);

                //明細摘要リストにセット
                wk_meisaitekiyo_ini = new UdtMeisaiTekiyoInitialPrm();
                wk_meisaitekiyo_ini.BUKEN_NO = wk_meisai_inf.BUKEN_NO;
                wk_meisaitekiyo_ini.MEISAI_NO = wk_meisai_inf.MEISAI_NO;
                wk_meisaitekiyo_ini.KARI_MEISAI_NO = wk_meisai_inf.KARI_MEISAI_NO;
                wk_meisaitekiyo_ini.MEISHO_CD = wk_meisai_inf.MEISHO_CD;
                wk_meisaitekiyo_ini.TEKIYO_CD = wk_meisai_inf.TEKIYO_CD;
                wk_meisaitekiyo_ini_list.Add(wk_meisaitekiyo_ini);

                //工費明細情報取得
                wk_kohiDetail_ini = new UdtKohiDetailInitialPrm();
                wk_kohiDetail_ini.BUKEN_NO = wk_meisai_inf.BUKEN_NO;
                wk_kohiDetail_ini.MEISAI_NO = wk_meisai_inf.MEISAI_NO;
                wk_kohiDetail_ini.KARI_MEISAI_NO = wk_meisai_inf.KARI_MEISAI_NO;
                wk_kohiDetail_ini.MEISHO_CD = wk_meisai_inf.MEISHO_CD;
                wk_kohiDetail_ini.TEKIYO_CD = wk_meisai_inf.TEKIYO_CD;
                wk_kohiDetail_ini.YOTO_CD = wk_meisai_inf.YOTO_CD;
                wk_kohiDetail_ini.SEKO_CD = wk_meisai_inf.SEKO_CD;
                // SHUMOKU_CD depends only on prm and not on the row, so every kohi parameter in
                // one call carries the same code.
                if (prm.OyaUchiwakeInf == null)
                {
                    //他システムからのデータ連携は、親なしなの＊44＊を初期値とする
                    wk_kohiDetail_ini.SHUMOKU_CD = "44";
                }
                else
                {
                    wk_kohiDetail_ini.SHUMOKU_CD = prm.OyaUchiwakeInf.SHUMOKU_CD;
                }
                wk_kohiDetail_ini.KAMOKU_CD = wk_meisai_inf.KAMOKU_CD;
                wk_kohiDetail_ini.NAIGAI_KBN = wk_meisai_inf.NAIGAI_KBN;
                wk_kohiDetail_ini.BUI_CD = wk_meisai_inf.BUI_CD;
                wk_kohiDetail_ini_list.Add(wk_kohiDetail_ini);


                //意匠明細情報取得
                wk_ishikiDetail_ini = new UdtIshikiDetailInitialPrm();
                wk_ishikiDetail_ini.BUKEN_NO = wk_meisai_inf.BUKEN_NO;
                wk_ishikiDetail_ini.MEISAI_NO = wk_meisai_inf.MEISAI_NO;
                wk_ishikiDetail_ini.KARI_MEISAI_NO = wk_meisai_inf.KARI_MEISAI_NO;
                wk_ishikiDetail_ini.MEISHO_CD = wk_meisai_inf.MEISHO_CD;
                wk_ishikiDetail_ini.TEKIYO_CD = wk_meisai_inf.TEKIYO_CD;
                wk_ishikiDetail_ini.YOTO_CD = wk_meisai_inf.YOTO_CD;
                wk_ishikiDetail_ini.SEKO_CD = wk_meisai_inf.SEKO_CD;
                // KOKEI is copied only into the ishiki parameters.
                wk_ishikiDetail_ini.KOKEI = wk_meisai_inf.KOKEI;
                wk_ishikiDetail_ini_list.Add(wk_ishikiDetail_ini);

            }

            //明細詳細情報を取得する
            ret.MeisaiDetailList = meisaiDetailInitialList(wk_meisaiDetail_ini_list);
            // The loaders run in the order detail, tekiyo, kohi, ishiki, and the first null stops
            // the rest. All four failures report the same INIT_MEISAI_INF_ERR status.
            if (ret.MeisaiDetailList == null)
            {
                //エラーセット
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA.INIT_MEISAI_INF_ERR);
                return returnResponse((WsMeisaiInitRet)null);
            }

            //明細摘要情報を取得する
            ret.MeisaiTekiyoList = meisaiTekiyoInitialList(wk_meisaitekiyo_ini_list);
            if (ret.MeisaiTekiyoList == null)
            {
                //エラーセット
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA.INIT_MEISAI_INF_ERR);
                return returnResponse((WsMeisaiInitRet)null);
            }

            //工費明細情報を取得する
            ret.KohiDetailList = kohiDetailInitialList(wk_kohiDetail_ini_list);
            if(ret.KohiDetailList == null)
            {
                //エラーセット
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA.INIT_MEISAI_INF_ERR);
                return returnResponse((WsMeisaiInitRet)null);
            }

            //意匠明細情報を取得する
            ret.IshikiDetailList = ishikiDetailInitialList(wk_ishikiDetail_ini_list);
            if (ret.IshikiDetailList == null)
            {
                //エラーセット
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA.INIT_MEISAI_INF_ERR);
                return returnResponse((WsMeisaiInitRet)null);
            }

            // NORMAL is reached only when all five lists came back non-null.
            setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA.NORMAL);
            return returnResponse(ret);

        }


        /// <summary>
        /// 明細初期表示データを取得する（置換専用）
        /// </summary>
        /// <param name="prm">置換専用</param>
        /// <returns></returns>
        public WsMeisaiInitRet GetMeisaiInitDataReplace(WsMeisaiInitReplacePrm prm)
        {
            // Here the rows come straight from the request instead of from meisaiInfInitialList.
            // Only the kohi and ishiki lists, plus optionally the existing ones, are filled on
            // ret.
            WsMeisaiInitRet ret = new WsMeisaiInitRet();

            //工費明細初期表示データ取得設定データ
            List<UdtKohiDetailInitialPrm> kohi_detail_initial_list = new List<UdtKohiDetailInitialPrm>();
            UdtKohiDetailInitialPrm kohi_detail_initial = null;

            //意匠明細初期取得設定データ
            List<UdtIshikiDetailInitialPrm> ishiki_detail_initial_list = new List<UdtIshikiDetailInitialPrm>();
            UdtIshikiDetailInitialPrm ishiki_detail_initial = null;

            // A null MeisaiInfList would raise a NullReferenceException in this foreach. An empty
            // one sends empty lists to both loaders.
            foreach (UdtIOMeisaiInf tmp_meisai_inf in prm.MeisaiInfList)
            {

                //工費明細初期取得設定データ
                kohi_detail_initial = new UdtKohiDetailInitialPrm();
                kohi_detail_initial.BUKEN_NO = tmp_meisai_inf.BUKEN_NO;
                kohi_detail_initial.MEISAI_NO = tmp_meisai_inf.MEISAI_NO;
                kohi_detail_initial.KARI_MEISAI_NO = tmp_meisai_inf.KARI_MEISAI_NO;
                kohi_detail_initial.MEISHO_CD = tmp_meisai_inf.MEISHO_CD;
                kohi_detail_initial.TEKIYO_CD = tmp_meisai_inf.TEKIYO_CD;
                kohi_detail_initial.YOTO_CD = tmp_meisai_inf.YOTO_CD;
                kohi_detail_initial.SEKO_CD = tmp_meisai_inf.SEKO_CD;
                // There is no "44" fallback here, so OyaUchiwakeInf must be set whenever the list
                // has rows. The ExistDataFlg branch needs it as well.
                kohi_detail_initial.SHUMOKU_CD = prm.OyaUchiwakeInf.SHUMOKU_CD;     //ここだけ親の種目CDを取得してセットする
                kohi_detail_initial.KAMOKU_CD = tmp_meisai_inf.KAMOKU_CD;
                kohi_detail_initial.NAIGAI_KBN = tmp_meisai_inf.NAIGAI_KBN;
                kohi_detail_initial.BUI_CD = tmp_meisai_inf.BUI_CD;
                kohi_detail_initial_list.Add(kohi_detail_initial);

                //意匠明細初期取得設定データ
                ishiki_detail_initial = new UdtIshikiDetailInitialPrm();
                ishiki_detail_initial.BUKEN_NO = tmp_meisai_inf.BUKEN_NO;
                ishiki_detail_initial.MEISAI_NO = tmp_meisai_inf.MEISAI_NO;
                ishiki_detail_initial.KARI_MEISAI_NO = tmp_meisai_inf.KARI_MEISAI_NO;
                ishiki_detail_initial.MEISHO_CD = tmp_meisai_inf.MEISHO_CD;
                ishiki_detail_initial.TEKIYO_CD = tmp_meisai_inf.TEKIYO_CD;
                ishiki_detail_initial.YOTO_CD = tmp_meisai_inf.YOTO_CD;
                ishiki_detail_initial.SEKO_CD = tmp_meisai_inf.SEKO_CD;
                ishiki_detail_initial.KOKEI = tmp_meisai_inf.KOKEI;
                ishiki_detail_initial_list.Add(ishiki_detail_initial);

            }


            //工費明細初期データ取得EXEC
            ret.KohiDetailList = kohiDetailInitialList(kohi_detail_initial_list);
            // Both loader failures, kohi and ishiki, report INIT_KOHI_DETAIL_INF_ERR.
            if (ret.KohiDetailList == null)
            {
                //エラーセット
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA_REPLACE.INIT_KOHI_DETAIL_INF_ERR);
                return returnResponse((WsMeisaiInitRet)null);
            }

            //意匠明細初期データ取得EXEC
            ret.IshikiDetailList = ishikiDetailInitialList(ishiki_detail_initial_list);
            if (ret.IshikiDetailList == null)
            {
                //エラーセット
                setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA_REPLACE.INIT_KOHI_DETAIL_INF_ERR);
                return returnResponse((WsMeisaiInitRet)null);
            }

            //画面から渡された置換フラグの値で判定
            if (prm.ExistDataFlg == true)
            {

                //工費情報取得を行います
                ret.ExistingKohiDetailList = readKohiDetailList(prm.BukenNo, prm.OyaUchiwakeInf.UCHIWAKE_NO, null, 1);
                if (ret.ExistingKohiDetailList == null)
                {
                    //エラーセット
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA_REPLACE.INIT_KOHI_DETAIL_INF_ERR);
                    return returnResponse((WsMeisaiInitRet)null);
                }

                //意匠情報取得を行います
                ret.ExistingIshikiDetailList = readIshikiDetailList(prm.BukenNo, prm.OyaUchiwakeInf.UCHIWAKE_NO, null, 1);
                if (ret.ExistingIshikiDetailList == null)
                {
                    //エラーセット
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA_REPLACE.INIT_KOHI_DETAIL_INF_ERR);
                    return returnResponse((WsMeisaiInitRet)null);
                }
            }



            // Reached only when every list requested in this call came back non-null.
            setStatus(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA_REPLACE.NORMAL);
            return returnResponse(ret);
        }


        /// <summary>
        /// 見積書情報を書き込みます
        /// </summary>
        /// <param name="info">見積書書込データ</param>
        /// <returns>見積書書込結果データリスト</returns>
        public IEnumerable<UdtWriteMitsumoriRet> WriteMitsumoriData(WsWriteMitsumoriPrm info)
        {

            //戻り値
            IEnumerable<UdtWriteMitsumoriRet> ret;

            //物件設定情報データを書き込みます
            if (info.BukenSetei != null)
            {
                // upsertBukenSetei takes a list, so the single settings object is wrapped in a
                // one-element list.
                List<UdtIOBukenSetei> buken_set_list = new List<UdtIOBukenSetei>();
                buken_set_list.Add(info.BukenSetei);

                //物件設定情報の登録を行います
                if (!upsertBukenSetei(buken_set_list))
                {
                    //エラーセット
                    setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.EXEC_MITSUMORI_WRITE_ERR);
                    // A settings failure returns before writeMitsumori runs, and the response
                    // carries no results.
                    return returnResponse((IEnumerable<UdtWriteMitsumoriRet>)null);
                }
            }

            //物件設定明細情報データを書き込みます
            if (info.BukenSeteiDetail != null)
            {

                //物件設定明細情報の登録を行います
                if (!upsertBukenSeteiDetail(info.BukenSeteiDetail))
                {
                    //エラーセット
                    setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.EXEC_MITSUMORI_WRITE_ERR);
                    return returnResponse((IEnumerable<UdtWriteMitsumoriRet>)null);
                }
            }


            //見積書情報の書込みを行います
            ret = writeMitsumori(info);

            //書込み処理時のエラーチェックを行います
            if (isErrWriteMitsumori(ret))
            {
                //エラーセット
                setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.EXEC_MITSUMORI_WRITE_ERR);
                return returnResponse(ret);
            }


            //切り取りの場合は内訳番号か、明細番号が返却される筈
            if (info.MoveOutKariMeisaiNo != null)
            {
                //切取り明細の仮番号に対応する明細番号を先頭の１件のみ取得する
                info.MoveOutMeisaiNo = ret.Where(A => A.UCHI_MEI == KEY_MEISAI_NO && A.KARI_NO == info.MoveOutKariMeisaiNo)
                                        .Select(A => A.HON_NO)
                                            .DefaultIfEmpty()
                                                .First();
            }


            //切り取りの場合は内訳番号か、明細番号が返却される筈
            if (info.MoveUchiwakeInf != null || info.MoveMeisaiInf != null)
            {

                // Only BukenNo and the move fields are copied. Every other member keeps what the
                // parameterless constructor sets, so the second write sees none of info's other
                // data.
                WsWriteMitsumoriPrm moveObj = new WsWriteMitsumoriPrm();
                moveObj.BukenNo = info.BukenNo;
                moveObj.MoveUchiwakeInf = info.MoveUchiwakeInf;
                moveObj.MoveMeisaiInf = info.MoveMeisaiInf;
                moveObj.MoveOutUchiwakeNo = info.MoveOutUchiwakeNo;
                moveObj.MoveOutMeisaiNo = info.MoveOutMeisaiNo;
                moveObj.NewDispNo = info.NewDispNo;

                // setMoveData must succeed before the second write. On false the response carries
                // no results.
                if (!setMoveData(moveObj))
                {
                    //エラーセット
                    setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.EXEC_MITSUMORI_WRITE_ERR);
                    return returnResponse((IEnumerable<UdtWriteMitsumoriRet>)null);
                }

                //見積書情報の書込みを行います
                IEnumerable<UdtWriteMitsumoriRet> ret2 = writeMitsumori(moveObj);

                //書込み処理時のエラーチェックを行います
                if (isErrWriteMitsumori(ret2))
                {
                    //エラーセット
                    setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.EXEC_MITSUMORI_WRITE_ERR);
                    // On a failed second write the response carries ret2, not the first write's
                    // results.
                    return returnResponse(ret2);
                }
            }


            //大一般管理表内訳partialが格納されている場合は削除SPをSVに渡されたキーで実行
            if (info.KeyBukenUchiwakePrm != null && info.KeyBukenUchiwakePrm.Count() > 0)
            {
                if (!deleteUchiwakeGenKaiso(info.KeyBukenUchiwakePrm))
                {
                    //エラーセット
                    setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.EXEC_MITSUMORI_WRITE_ERR);
                    // A delete failure returns the first write's results together with an error
                    // status.
                    return returnResponse(ret);
                }
            }




            //標準物件の最終計算日、完成予定日の再計算が必要な場合のみ、SPの実施
            if (info.IsReCalc == true && info.IsReCalc != null)
            {
                //物件単位最終計算日更新
                if (!writeBukenReCalc(info.BukenNo))
                {
                    //エラーセット
                    setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.EXEC_MITSUMORI_WRITE_ERR);
                    return returnResponse(ret);
                }
            }

            //正常終了
            setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.NORMAL);
            // The successful response carries only the first write's results. ret2 from the move
            // pass is not included.
            return returnResponse(ret);
        }


        /// <summary>
        /// 物件登録の番号を変更します。
        /// </summary>
        /// <param name="bukenSet"></param>
        public void UpdateAllBukenNo(WsOriginalBukenNoSet bukenSet)
        {

            // Holds the stored procedure's return code, which alone decides the status.
            SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE ret;

            // The type name of ChangeAllBukenNo is passed as the first argument. The using block
            // disposes access when it ends, including when an exception is thrown.
            using (var access = getDataBaseAccess(typeof(ChangeAllBukenNo).Name, "UpdateAllBukenNo"))
            {
                //ストアドの定義と合わせてパラメータをセットしていく
                access.SetParam("OLD_BUKEN_NO", System.Data.SqlDbType.Int, bukenSet.OriginalBukenNo);
                access.SetParam("NEW_BUKEN_NO", System.Data.SqlDbType.Int, bukenSet.NewBukenNo);
                access.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, bukenSet.ProjectNo);

                //SPの実行
                access.ExecProcedure<UdtWriteMitsumoriRet>();

                //返却値の値
                ret = access.ReturnValue;

                //返却値確認.
                if (ret == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // 正常終了
                    setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.NORMAL);

                }
                else
                {
                    // エラーをセット
                    setStatus(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.EXEC_MITSUMORI_WRITE_ERR);
                }
            }



            // The method returns void, so the status set inside the using block is the only
            // outcome passed on by this call.
            returnResponse();
        }


    }
}
