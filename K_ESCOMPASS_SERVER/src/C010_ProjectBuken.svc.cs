/*
 * Serves the project and property (物件) selection screen and its side functions: the
 * project/property list, editing-state reads, property history writes, database size checks and
 * shrinking, monthly report (月報) reads and updates, disk usage, Compass import, folder moves, a
 * display-mode switch and the server version. Most public methods follow one pattern: open a
 * DataBaseAccess named after a procedure type's Name, bind parameters, run the procedure, map
 * db.ReturnValue to a NOR or ERR status through setStatus, and hand the result to returnResponse.
 * GetBukenSearch picks its procedure with isSerchBukenPrmEmpty and then shapes the rows with
 * developBuken. The Compass import methods each start several tasks, and each task opens its own
 * connection to fill a different member of one shared result object.
 */
using K_COLLECTION_COMMON_LIB.DataObject.UserDataType.COMPASS.Revision2_0_1;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using UdtBukenInf = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.EsCommon;
using K_ESCOMPASS_SERVER_LIB.Constant;
using ESProcedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

using K_BH_COMMON_LIB.DataObject.WebService;

using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using K_ESCOMPASS_SERVER.Base;

namespace K_ESCOMPASS_SERVER {

	/// <summary>
	/// プロジェクト／物件選択機能
	/// </summary>
	public class C010_ProjectBuken : KServiceBase, IC010_ProjectBuken {

		/// <summary>
		/// プロジェクト／物件一覧の表示情報（所属ユーザID＋名前）を検索する
		/// </summary>
		/// <param name="searchJoken">検索条件</param>
		/// <returns>IOプロジェクト物件情報</returns>
		public WsIOProjectBuken GetBukenSearch( WsSearchProjectBuken searchJoken ) {
			// Assigned inside the using block and read after it, when developBuken splits the rows
			// into projects and properties.
			IEnumerable<UdtIOProjectBukenInf_List> data;

			// Only the Lite branch sets this to true, and only then are PROJECT_NO, MODE and
			// IS_SEARCH bound below. The full list procedure receives just the three condition
			// tables and OPTION_CD.
			bool bParamAll = false;  // true:ストアド用パラメータ渡し分け全部、Falseは一部
			// Sent as IS_SEARCH, and only when bParamAll is true.
			int sFlg = 0; // 0:全部検索 1：一部検索
			// Default procedure name. Each branch below assigns it again, so this value only
			// matters if none of them runs.
			string spName = typeof( ESProcedure.SearchProjectBukenList ).Name;

			// A continuation request (Tsuzuki) always uses the full list procedure, even when all
			// search conditions are empty.
			if( searchJoken.YokyuKbn == EsCommonConstant.YOKYU_KBN.Tsuzuki ) {
				spName = typeof( ESProcedure.SearchProjectBukenList ).Name;
			} else if( this.isSerchBukenPrmEmpty( new[] { searchJoken.BukenNarrow } ) && this.isSerchBukenPrmEmpty( new[] { searchJoken.BukenSearch } ) && this.isSerchBukenPrmEmpty( new[] { searchJoken.BukenJiTantosha } ) ) {
				// The lighter procedure is chosen only for a non-continuation request whose
				// narrowing, search and person-in-charge conditions are all empty, as judged by
				// isSerchBukenPrmEmpty.
				spName = typeof(ESProcedure.SearchProjectBukenListLite).Name;
				bParamAll = true;
				if( !this.isSerchBukenPrmEmpty( new[] { searchJoken.BukenJiTantosha } ) ) {
					sFlg = 1;
				}
			} else {
				// Reached when at least one of the three conditions has a non-null field.
				spName = typeof( ESProcedure.SearchProjectBukenList ).Name;
			}

			//プロシージャのデータ取得
			using( DataBaseAccess db = this.getDataBaseAccess( spName ) ) {

				// 絞込込条件のパラメータ
				db.SetParam( "UdtSearchBukenPrm_Tanto", System.Data.SqlDbType.Structured, new[] { searchJoken.BukenJiTantosha }.List2DataTable() );

				// 絞込込条件のパラメータ
				db.SetParam( "UdtSearchBukenPrm_Shibori", System.Data.SqlDbType.Structured, new[] { searchJoken.BukenNarrow }.List2DataTable() );

				// 絞込込条件のパラメータ
				db.SetParam( "UdtSearchBukenPrm_Kensaku", System.Data.SqlDbType.Structured, new[] { searchJoken.BukenSearch }.List2DataTable() );

				// Extra scalar parameters for the Lite procedure only. If these were bound for the
				// full list procedure as well, it would be called with parameters it is not given
				// anywhere else here.
				if( bParamAll ) {
					db.SetParam( "PROJECT_NO", System.Data.SqlDbType.Int, searchJoken.ProjectNo );
					db.SetParam( "MODE", System.Data.SqlDbType.Int, searchJoken.BukenLoadMode );
					db.SetParam( "IS_SEARCH", System.Data.SqlDbType.Int, sFlg ); // 1 :部分　それ以外：全部
				}


				// 新ストアド用添──────▼
				db.SetParam("OPTION_CD", System.Data.SqlDbType.Int, searchJoken.OptionCode);
				// 新ストアド用添──────▲


				data = db.ExecProcedure<UdtIOProjectBukenInf_List>();

				// The status reflects only the procedure's return value. The rows in data are
				// passed to developBuken after the using block either way.
				if( db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					this.setStatus<ServiceStatusConstant.C010_GET_PROJECT_BUKEN_DATA_LIST>( ServiceStatusConstant.C010_GET_PROJECT_BUKEN_DATA_LIST.NOR );
				}
				else {
					this.setStatus<ServiceStatusConstant.C010_GET_PROJECT_BUKEN_DATA_LIST>( ServiceStatusConstant.C010_GET_PROJECT_BUKEN_DATA_LIST.ERR );
				}
			}

			// 取得データを仕分ける
			return this.returnResponse( this.developBuken( searchJoken, data ) );
		}

		/// <summary>
		/// 絞り込み条件、検索条件、物件所在地条件（絞り込み、検索、物件担当）の内容が全て未記入か記入しているか
		/// </summary>
		/// <param name="prm">絞り込み条件、検索条件、物件担当条件</param>
		/// <returns>Trueの場合は、全ての内容が未記入</returns>
		private bool isSerchBukenPrmEmpty( IEnumerable<UdtSearchBukenPrm> prm ) {
			// A null sequence counts as "nothing entered", the same as an empty one.
			if( prm == null ) {
				return true;
			}
			// Count() enumerates the sequence. A sequence with zero elements is also treated as
			// empty.
			if( prm.Count() <= 0 ) {
				return true;
			}
			// Returns false at the first element that has any listed field not null. It returns
			// true only when every element has all of these fields null. Example: one condition
			// with only KOJIBASHO set gives false, so GetBukenSearch does not choose the Lite
			// procedure. Only the fields named in this condition are examined, so a property of
			// UdtSearchBukenPrm that is not listed here never makes a condition count as entered.
			foreach( var x in prm ) {
				if( x.PROJECT_NM != null ||
					x.PROJECTCODE_TXT != null ||
					x.BUKEN_NM != null ||
					x.MITSUMORICODE_TXT != null ||
					x.SHITEN_CD != null ||
					x.MITSUMORIKI_KBN != null ||
					x.SEDAI_KANRI_NO != null ||
					x.BUKEN_NM_1 != null ||
					x.KOJIBASHO != null ||
					x.KENCHIKUNUSHI_KBN != null ||
					x.KENCHIKUNUSHI_NM != null ||
					x.SEKEI_JIMUSHO_KBN != null ||
					x.SEKEI_JIMUSHO_NM != null ||
					x.KENCHIKUCHI_KBN != null ||
					x.KENCHIKUCHI_NM != null ||
					x.KOJI_SHUBETSU_KBN != null ||
					x.KOJI_SHUBETSU_NM != null ||

					x.PROJECT_TANTO_LOGIN_ID_1 != null ||
					x.PROJECT_TANTO_NM_1 != null ||
					x.PROJECT_TANTO_LOGIN_ID_2 != null ||
					x.PROJECT_TANTO_NM_2 != null ||
					x.PROJECT_TANTO_LOGIN_ID_3 != null ||
					x.PROJECT_TANTO_NM_3 != null ||
					x.KENCHIKU_TANTO_LOGIN_ID != null ||
					x.KENCHIKU_TANTO_NM != null ||
					x.DENKI_TANTO_LOGIN_ID != null ||
					x.DENKI_TANTO_NM != null ||
					x.EISEI_TANTO_LOGIN_ID != null ||
					x.EISEI_TANTO_NM != null ||
					x.KUCHO_TANTO_LOGIN_ID != null ||
					x.KUCHO_TANTO_NM != null ||
					x.SONOTA_TANTO_LOGIN_ID != null ||
					x.SONOTA_TANTO_NM != null ||
					x.SEKEI_KBN != null ||
					x.SEKEI_KBN_NM != null ||

					x.CHAKO_NEN_FROM != null ||
					x.CHAKO_TSUKI_FROM != null ||
					x.CHAKO_NICHI_FROM != null ||
					x.CHAKO_HYOGEN_KBN_FROM != null ||
					x.CHAKO_HYOGEN_NM_FROM != null ||
					x.CHAKO_NEN_TO != null ||
					x.CHAKO_TSUKI_TO != null ||
					x.CHAKO_NICHI_TO != null ||
					x.CHAKO_HYOGEN_KBN_TO != null ||
					x.CHAKO_HYOGEN_NM_TO != null ||
					x.KANSEI_NEN_FROM != null ||
					x.KANSEI_TSUKI_FROM != null ||
					x.KANSEI_NICHI_FROM != null ||
					x.KANSEI_HYOGEN_KBN_FROM != null ||
					x.KANSEI_HYOGEN_NM_FROM != null ||
					x.KANSEI_NEN_TO != null ||
					x.KANSEI_TSUKI_TO != null ||
					x.KANSEI_NICHI_TO != null ||
					x.KANSEI_HYOGEN_KBN_TO != null ||
					x.KANSEI_HYOGEN_NM_TO != null ||
					x.KOKI_KIKAN_NEN_FROM != null ||
					x.KOKI_KIKAN_TSUKI_FROM != null ||
					x.KOKI_KIKAN_NEN_TO != null ||
					x.KOKI_KIKAN_TSUKI_TO != null ||
					x.SAGYOJOKYO_KBN != null ||
					x.SAGYOJOKYO_NM != null ||

					x.NENGAPI_1_FROM != null ||
					x.NENGAPI_1_TO != null ||
					x.NENGAPI_2_FROM != null ||
					x.NENGAPI_2_TO != null ||
					x.NENGAPI_3_FROM != null ||
					x.NENGAPI_3_TO != null ||
					x.NENGAPI_4_FROM != null ||
					x.NENGAPI_4_TO != null ||
					x.KUIKO_SHUBETSU_KBN != null ||
					x.KUIKO_SHUBETSU_NM != null ||
					x.GAIBU_GRADE_KBN != null ||
					x.GAIBU_GRADE_NM != null ||
					x.NAIBU_GRADE_KBN != null ||
					x.NAIBU_GRADE_NM != null ||
					x.SEIGAISAN_KBN != null ||
					x.SEIGAISAN_NM != null ||
					x.NYUSATSU_HOSHIKI_KBN != null ||
					x.NYUSATSU_HOSHIKI_NM != null ||
					x.NYUSATSU_KEISHIKI_KBN != null ||
					x.NYUSATSU_KEISHIKI_NM != null ||
					x.FUKUGO_FLG != null ||
					x.KANMIN_KBN != null ||
					x.SETSUBI_KOJI_KBN != null ||
					x.SETSUBI_KOJI_NM != null ||
					x.JV_KBN != null ||
					x.JV_NM != null ||
					x.KYODO_KIGYOTAI_NM != null ||
					x.TATEMONO_YOTO_KBN != null ||
					x.TATEMONO_YOTO_NM != null ||
					x.KINO_KBN != null ||
					x.KINO_NM != null ||
					x.KINO_SU_1_FROM != null ||
					x.KINO_SU_1_TO != null ||

					x.KOZO_KBN_1 != null ||
					x.KOZO_NM_1 != null ||
					x.KOZO_KBN_2 != null ||
					x.KOZO_NM_2 != null ||
					x.KOZO_KBN_3 != null ||
					x.KOZO_NM_3 != null ||
					x.CHIKA_KAI_SU_FROM != null ||
					x.CHIKA_KAI_SU_TO != null ||
					x.CHIJO_KAI_SU_FROM != null ||
					x.CHIJO_KAI_SU_TO != null ||
					x.YOYA_KAI_SU_FROM != null ||
					x.YOYA_KAI_SU_TO != null ||
					x.TATO_FLG != null ||
					x.TO_SU_FROM != null ||
					x.TO_SU_TO != null ||
					x.JUKO_SU_FROM != null ||
					x.JUKO_SU_TO != null ||
					x.KAIDAKA_FROM != null ||
					x.KAIDAKA_TO != null ||
					x.NOKIDAKA_FROM != null ||
					x.NOKIDAKA_TO != null ||
					x.KENCHIKU_MENSEKI_FROM != null ||
					x.KENCHIKU_MENSEKI_TO != null ||
					x.NOBEYUKA_MENSEKI_FROM != null ||
					x.NOBEYUKA_MENSEKI_TO != null ||
					x.SEKO_MENSEKI_FROM != null ||
					x.SEKO_MENSEKI_TO != null ||
					x.SHIKICHI_MENSEKI_FROM != null ||
					x.SHIKICHI_MENSEKI_TO != null ||
					x.NOBEYOSEKI_FROM != null ||
					x.NOBEYOSEKI_TO != null ||
					x.MOTO_TSUBO_TANKA_FROM != null ||
					x.MOTO_TSUBO_TANKA_TO != null ||
					x.TEI_TSUBO_TANKA_FROM != null ||
					x.TEI_TSUBO_TANKA_TO != null ||
					x.MOTO_MITSUMORI_KG_FROM != null ||
					x.MOTO_MITSUMORI_KG_TO != null ||
					x.TEI_MITSUMORI_KG_FROM != null ||
					x.TEI_MITSUMORI_KG_TO != null ||
					x.MOTO_SOGOKEI_FROM != null ||
					x.MOTO_SOGOKEI_TO != null ||
					x.TEI_SOGOKEI_FROM != null ||
					x.TEI_SOGOKEI_TO != null ||
					x.PRT_KINTOWARI_KBN != null ||
					x.PRT_KINTOWARI_NM != null ||
					x.CREATE_DT_FROM != null ||
					x.CREATE_DT_TO != null ||
					x.UPDATE_DT_FROM != null ||
					x.UPDATE_DT_TO != null ||

					x.COMMENT_1 != null ||
					x.COMMENT_BIKO != null ||
					x.JUCHUBANGO_OYA != null ||
					x.JUCHUBANGO_EDA != null ||
					x.GYOSHU_NM != null ||
					x.TATEMONO_NM != null ||
					x.TATEMONO_CD != null ||
					x.KOSHU_CD != null ||
					x.TOKUISAKI_NM != null ||
					x.TOKUISAKI_KENSAKU_KEY != null ||
					x.CHUMONSHA_TOKUISAKI_CD != null ||
					x.TORITSUGII_NM != null ||
					x.TORITSUGII_KENSAKU_KEY != null ||
					x.TORITSUGI_TOKUISAKI_CD != null ||
					x.KIKAN_KAISHI_DT_FROM != null ||
					x.KIKAN_KAISHI_DT_TO != null ||
					x.KIKAN_SHURYO_DT_FROM != null ||
					x.KIKAN_SHURYO_DT_TO != null ||
					x.URIAGE_DT_FROM != null ||
					x.URIAGE_DT_TO != null ||
					x.HACHUSAKI_NM != null ||
					x.HACHUSAKI_KENSAKU_KEY != null ||
					x.BUKEN_TANTO_NM != null ||
					x.BUKEN_TANTO_KENSAKU_KEY != null ||
					x.BUKEN_TANTO_LOGIN_ID != null )
				{
					// 内容が入っている場合はFALSEを返す
					return false;
				}
			}
			// Every element had all listed fields null.
			return true;
		}

		/// <summary>
		/// 編集状態テーブル読み込み処理を行う。
		/// </summary>
		/// <param name="bukenNo">物件Noを用いた場合の作成用。</param>
		public void GetEditingState( int? bukenNo ) {
			// Runs the editing-state read for one property. No rows are read back, so the caller
			// only receives the status.
			using( DataBaseAccess db = this.getDataBaseAccess( typeof( ESProcedure.ReadBukenEditingStateByKey ).Name ) ) {
				// bukenNo is nullable and is passed to the procedure unchanged, including null.
				db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo );

				db.ExecProcedure();

				// Normal return value gives NOR; any other value gives ERR.
				if( db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					this.setStatus<ServiceStatusConstant.C010_GET_EDITING_STATE>( ServiceStatusConstant.C010_GET_EDITING_STATE.NOR );
				}
				else {
					this.setStatus<ServiceStatusConstant.C010_GET_EDITING_STATE>( ServiceStatusConstant.C010_GET_EDITING_STATE.ERR );
				}
			}
			// 戻り値はないので、ステータスのみ返却する
			this.returnResponse();
		}

		/// <summary>
		/// 物件履歴テーブル書き込み処理を行う。
		/// </summary>
		/// <param name="bukenNo">物件ＮＯ</param>
		public void SetBukenRireki( int? bukenNo ) {
			// Writes a history entry for the given property. Like GetEditingState, it reports only
			// a status.
			using( DataBaseAccess db = this.getDataBaseAccess(typeof(ESProcedure.WriteBukenRireki).Name)) {
				db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, bukenNo );
				db.ExecProcedure();
				// Normal return value gives NOR; any other value gives ERR.
				if( db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					this.setStatus<ServiceStatusConstant.C010_SET_BUKEN_RIREKI>( ServiceStatusConstant.C010_SET_BUKEN_RIREKI.NOR );
				}
				else {
					this.setStatus<ServiceStatusConstant.C010_SET_BUKEN_RIREKI>( ServiceStatusConstant.C010_SET_BUKEN_RIREKI.ERR );
				}
			}
			// 戻り値はないので、ステータスのみ返却する
			this.returnResponse();
		}

		/// <summary>
		/// 指定されたデータベース名のデータサイズを取得する
		/// </summary>
		/// <param name="sizeInfo">検索条件を持つデータクラス</param>
		/// <returns>DBのデータサイズ、ログのデータサイズ</returns>
		public IEnumerable<UdtCheckDataSize> Check_DataSize( WsIOProjectBuken sizeInfo ) {
			// Starts as null so the variable is definitely assigned for the checks after the using
			// block.
			IEnumerable<UdtCheckDataSize> data = null;
			// Declared outside the using statement so that ReturnValue can still be read after the
			// block has disposed db.
			DataBaseAccess db;
			// プロシージャのデータ取得
			using( db = this.getDataBaseAccess( typeof( ESProcedure.CheckDataSize ).Name ) ) {
				// The client's commentLimit value is sent as a Decimal parameter.
				db.SetParam( "COMMENT_LIMIT", System.Data.SqlDbType.Decimal, sizeInfo.commentLimit );
				data = db.ExecProcedure<UdtCheckDataSize>();
			}

			if( db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
				// An empty result set is reported as ERR even when the procedure itself returned
				// Normal. Only a Normal return with at least one row gives NOR.
				if( data.Count() == 0 ) {
					this.setStatus( K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF.ERR );
				} else {
					this.setStatus( K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF.NOR );
				}
			} else {
				this.setStatus( K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF.ERR );
			}

			// data is returned in every branch, so on failure the caller may receive an empty or
			// partial sequence together with the ERR status.
			return this.returnResponse( data );
		}

		/// <summary>
		/// SQLServerのDBとLOGを最適化する
		/// </summary>
		public void ExecDBShrink() {
			// Declared outside the using statement so that ReturnValue is still reachable after
			// disposal.
			DataBaseAccess db;
			using( db = this.getDataBaseAccess( typeof( ESProcedure.ExecDBShrink ).Name ) ) {
				// プロシージャのデータ取得
				db.ExecProcedure();
			}

			// The shrink procedure returns no rows, so its return value is the only success
			// signal.
			if( db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
				this.setStatus( K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_OPTIMIZE_DATA_INF.NOR );
			} else {
				this.setStatus( K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_OPTIMIZE_DATA_INF.ERR );
			}

			// 戻り値はないので、ステータスのみ返却する
			this.returnResponse();
		}

		/// <summary>
		/// エスコンパスマスタ鏡情報の中から指定された見積№に該当している枝番増し値を返す
		/// </summary>
		/// <param name="mitNo">見積№</param>
		/// <returns>UdtMstKagami</returns>
		public IEnumerable<UdtMstKagami> ReadEdabanIncrementAFS_OPCD6( string mitNo ) {
			// Unlike the other public methods, this one sets no status and does not go through
			// returnResponse.
			IEnumerable<UdtMstKagami> data = null;
			DataBaseAccess db;
			using( db = this.getDataBaseAccess( typeof( ESProcedure.ReadEdabanIncrementAFS ).Name ) ) {
				// mitNo is bound as NVarChar exactly as given, including null.
				db.SetParam( "MIT_NO", System.Data.SqlDbType.NVarChar, mitNo );

				// プロシージャのデータ取得
				data = db.ExecProcedure<UdtMstKagami>();
			}

			// On a Normal return the rows are returned, possibly an empty sequence. On any other
			// return the result is null, so callers can tell a failure (null) apart from "no
			// match" (empty).
			if( db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
				// キチンと実行できてるので返す
				return data;
			}
			// 実行時エラー発生
			return null;
		}

		/// <summary>
		/// 1件のプロジェクト配下の物件をプロジェクトと物件に仕分ける
		/// </summary>
		/// <param name="searchJoken">検索条件</param>
		/// <param name="pjBukenList">データ配列</param>
		private WsIOProjectBuken developBuken( WsSearchProjectBuken searchJoken, IEnumerable<UdtIOProjectBukenInf_List> pjBukenList ) {
			// 検索条件が１件以上入っているかどうか
			bool is_search = false;
			// Walks every public property of the runtime type of BukenNarrow and reads that same
			// property from all three condition objects. is_search becomes true at the first
			// non-null value. Unlike isSerchBukenPrmEmpty, this check covers every property and
			// not a fixed list.
			foreach( var item in searchJoken.BukenNarrow.GetType().GetProperties() ) {
				if( item.GetValue( searchJoken.BukenJiTantosha ) != null || item.GetValue( searchJoken.BukenNarrow ) != null || item.GetValue( searchJoken.BukenSearch ) != null ) {
					is_search = true;
					break;
				}
			}

			// ProjectInf holds every row without a BUKEN_NO, meaning project rows, taken from the
			// whole result regardless of the filtering below.
			var data = new WsIOProjectBuken();

			// ▼プロジェクトデータを取得
			data.ProjectInf = pjBukenList.Where( pjBuken => !pjBuken.BUKEN_NO.HasValue ).Select( pjBuken => new UdtProjectInf( pjBuken ) ).ToArray();

			// 物件データの調整
			IEnumerable<UdtIOProjectBukenInf_List> tmp = new List<UdtIOProjectBukenInf_List>();
			// tmp starts as an empty list, so a YokyuKbn other than Yokyu or Tsuzuki returns no
			// project/property rows, only ProjectInf.
			switch( searchJoken.YokyuKbn ) {
				case EsCommonConstant.YOKYU_KBN.Yokyu:
					// With no ProjectNo, this is the first display of the list, so only rows at
					// the top of the tree (OYA_PROJECT_NO null) are candidates unless narrowing is
					// requested.
					if( searchJoken.ProjectNo == null ) {
						// 物件一覧初期表示
						if( is_search ) {
							// With SearchFlg set, flagged rows at any depth are returned.
							// Otherwise only flagged rows whose OYA_PROJECT_NO is null are kept.
							// The comparisons use == true, so rows whose flag is null are dropped.
							if( searchJoken.SearchFlg == true ) {
								// 絞り込みチェックがついている
								tmp = pjBukenList.Where( pjBkInfo => pjBkInfo.SHIBORIKOMI_FLG == true ).ToArray();
							} else {
								// 親プロジェクト直下の物件のみを抜き出す
								tmp = pjBukenList.Where( pjBkInfo => pjBkInfo.OYA_PROJECT_NO == null && pjBkInfo.SHIBORIKOMI_FLG == true ).ToArray();
							}
						} else {
							// 絞り込み情報無しの場合は、親プロジェクト直下のものを返却
							tmp = pjBukenList.Where( pjBkInfo => pjBkInfo.OYA_PROJECT_NO == null ).ToArray();
						}
					} else {
						// プロジェクト物件が１件以上表示されているとき
						if( is_search ) {
							// Example with ProjectNo 5: a project row with OYA_PROJECT_NO 5 and no
							// BUKEN_NO is kept, and a property row with PROJECT_NO 5 and BUKEN_NO
							// 12 is kept. The row for project 5 itself is not kept, because its
							// OYA_PROJECT_NO is not 5 and it has no BUKEN_NO. When is_search is
							// true and SearchFlg is not set, those same rows must also have
							// SHIBORIKOMI_FLG true.
							if( searchJoken.SearchFlg == true ) {
								// 絞り込みチェックがついている
								tmp = pjBukenList.Where( pjBkInfo => pjBkInfo.SHIBORIKOMI_FLG == true ).ToArray();
							} else {
								// 検索時は、対象プロジェクト直下のプロジェクトと、対象プロジェクトに紐づく物件のうち、
								// 物件絞込フラグが立っているもののみを抜き出して返却
								tmp = pjBukenList.Where( pjBkInfo => ( ( pjBkInfo.OYA_PROJECT_NO == searchJoken.ProjectNo && pjBkInfo.BUKEN_NO == null ) || ( pjBkInfo.PROJECT_NO == searchJoken.ProjectNo && pjBkInfo.BUKEN_NO != null ) ) && pjBkInfo.SHIBORIKOMI_FLG == true ).ToArray();
							}
						} else {
							// 検索条件なしの場合は、対象プロジェクト直下のプロジェクトと、
							// 対象プロジェクトに紐づく物件を返却
							tmp = pjBukenList.Where( pjBkInfo => ( pjBkInfo.OYA_PROJECT_NO == searchJoken.ProjectNo && pjBkInfo.BUKEN_NO == null ) || ( pjBkInfo.PROJECT_NO == searchJoken.ProjectNo && pjBkInfo.BUKEN_NO != null ) ).ToArray();
						}
					}
					// The Yokyu case ends here, with tmp holding the rows chosen by the ProjectNo
					// and search-flag combination.
					break;
				// Continuation requests filter only by the narrowing flag, optionally limited to
				// one project's subtree.
				case EsCommonConstant.YOKYU_KBN.Tsuzuki:
					if( searchJoken.ProjectNo == null ) {
						// With no ProjectNo, every flagged row is returned, whatever its depth or
						// kind.
						tmp = pjBukenList.Where( pjBkInfo => pjBkInfo.SHIBORIKOMI_FLG == true ).ToArray();
					} else {
						// プロジェクトパスを探しだしてそのパスから始まるプロジェクトの「物件絞り込みフラグが立っている物件（物件絞込フラグが立っている物件のみを抜き出す事）」を抜き出す事
						var projectNoPath = pjBukenList.Where( pjBkInfo => pjBkInfo.PROJECT_NO == searchJoken.ProjectNo ).Select( pjBkInfo => pjBkInfo.PROJECT_NO_PATH ).FirstOrDefault();
						// Takes the PROJECT_NO_PATH of the first row whose PROJECT_NO equals
						// ProjectNo, then keeps flagged rows whose path starts with that string,
						// so the project itself and everything beneath it qualify. If no row
						// matches ProjectNo, or its path is null, the result is empty. Rows with a
						// null path are never kept.
						tmp = pjBukenList.Where( projectInfo => projectNoPath != null && projectInfo.PROJECT_NO_PATH != null && projectInfo.PROJECT_NO_PATH.StartsWith( projectNoPath ) && projectInfo.SHIBORIKOMI_FLG == true ).ToArray();
					}
					break;
			}
			// Only the filtered rows are returned as the list. Project rows also stay available,
			// unfiltered, in ProjectInf.
			data.ProjectBukenInfo_List = tmp;

			return data;
		}

		#region F017_見積連携

		#region R003_画面表示処理

		/// <summary>
		/// マスタ受注テーブルを読み込む
		/// </summary>
		public IEnumerable<UdtReadMstJuchuRet> ReadMstJuchu() {
			// Assigned inside the using block and returned after it.
			IEnumerable<UdtReadMstJuchuRet> data;

			// プロシージャのデータ取得
			using( DataBaseAccess db = this.getDataBaseAccess( typeof( ESProcedure.ReadMstJuchu ).Name ) ) {
				// The procedure takes no parameters of its own and returns the order master rows.
				data = db.ExecProcedure<UdtReadMstJuchuRet>();

				// Normal return value gives NOR; any other value gives ERR. data is returned in
				// both cases.
				if( db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					this.setStatus<ServiceStatusConstant.C010_READ_MST_JUCHU>( ServiceStatusConstant.C010_READ_MST_JUCHU.NOR );
				}
				else {
					this.setStatus<ServiceStatusConstant.C010_READ_MST_JUCHU>( ServiceStatusConstant.C010_READ_MST_JUCHU.ERR );
				}
			}


			return this.returnResponse( data );
		}

		#endregion R003_画面表示処理

		#region R007_月報一覧

		/// <summary>
		/// 月報ファイル一覧情報を読み込む
		/// </summary>
		public IEnumerable<UdtIOGeppo> ReadGeppoList() {
			// Starts as null so the variable is definitely assigned before the return after the
			// using block.
			IEnumerable<UdtIOGeppo> data = null;
			DataBaseAccess db;

			// プロシージャのデータ取得
			using( db = this.getDataBaseAccess( typeof( ESProcedure.ReadGeppoList ).Name ) ) {
				// Read inside the using block; ReturnValue is checked after the block ends.
				data = db.ExecProcedure<UdtIOGeppo>();
			}

			// 実行時エラー発生
			if( db.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
				// On failure this method returns null directly, without passing through
				// returnResponse. The write methods below do pass their null through
				// returnResponse.
				this.setStatus<ServiceStatusConstant.C010_GEPPO>( ServiceStatusConstant.C010_GEPPO.ERR );
				return null;
			}

			// Reached only when the procedure returned Normal.
			this.setStatus<ServiceStatusConstant.C010_GEPPO>( ServiceStatusConstant.C010_GEPPO.NOR );

			return this.returnResponse( data );
		}

		#endregion R007_月報一覧

		#region R008_月報ファイル選択後画面

		/// <summary>
		/// 月報管理一覧SPREADの月報ファイル名称を更新する
		/// </summary>
		public IEnumerable<UdtIOGeppo> WriteGeppo( UdtIOGeppo udt ) {
			// Result of the update procedure, returned only on success.
			IEnumerable<UdtIOGeppo> data;

			using( var db = this.getDataBaseAccess( typeof( ESProcedure.WriteGeppo ).Name ) ) {
				// プロシージャのデータ取得
				db.SetParam( "UdtIOGeppo", SqlDbType.Structured, new[] { udt }.List2DataTable() );
				data = db.ExecProcedure<UdtIOGeppo>();

				// 実行時エラー発生
				if( db.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					// On a non-Normal return the caller gets ERR with a null result, and any rows
					// that were read are discarded.
					this.setStatus<ServiceStatusConstant.C010_GEPPO>( ServiceStatusConstant.C010_GEPPO.ERR );
					return this.returnResponse<IEnumerable<UdtIOGeppo>>( null );
				}

				this.setStatus<ServiceStatusConstant.C010_GEPPO>( ServiceStatusConstant.C010_GEPPO.NOR );

				// The rows returned by the procedure are passed back to the caller, not the input.
				return this.returnResponse( data );
			}
		}

		/// <summary>
		/// 月報ファイルデータを読み込む
		/// </summary>
		public IEnumerable<UdtIOGeppo> ReadGeppoDetailHeaderList( UdtIOGeppo udt ) {
			IEnumerable<UdtIOGeppo> data;

			// Same single-row table-valued parameter pattern as WriteGeppo, using the header list
			// procedure and its own status constants.
			using( var db = this.getDataBaseAccess( typeof( ESProcedure.ReadGeppoDetailHeaderList ).Name ) ) {
				// プロシージャのデータ取得
				db.SetParam( "UdtIOGeppo", SqlDbType.Structured, new[] { udt }.List2DataTable() );
				data = db.ExecProcedure<UdtIOGeppo>();

				// 実行時エラー発生
				if( db.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					// On a non-Normal return the caller gets ERR with a null result.
					this.setStatus<ServiceStatusConstant.C010_GEPPO_DETAIL_HEADER> ( ServiceStatusConstant.C010_GEPPO_DETAIL_HEADER.ERR );
					return this.returnResponse<IEnumerable<UdtIOGeppo>>( null );
				}

				this.setStatus<ServiceStatusConstant.C010_GEPPO_DETAIL_HEADER>( ServiceStatusConstant.C010_GEPPO_DETAIL_HEADER.NOR );

				return this.returnResponse( data );
			}
		}

		/// <summary>
		/// 月報記録情報を読み込む
		/// </summary>
		public IEnumerable<UdtIOGeppoDetail> ReadGeppoDetailList( UdtIOGeppoDetail udt ) {
			// Starts as null so the variable is definitely assigned before the return after the
			// using block.
			IEnumerable<UdtIOGeppoDetail> data = null;
			DataBaseAccess db;

			// プロシージャのデータ取得
			using( db = this.getDataBaseAccess( typeof( ESProcedure.ReadGeppoDetailList ).Name ) ) {
				// The UdtIOGeppoDetail argument is sent as a one-row table.
				db.SetParam( "UdtIOGeppoDetail", SqlDbType.Structured, new[] { udt }.List2DataTable() );
				data = db.ExecProcedure<UdtIOGeppoDetail>();
			}

			// 実行時エラー発生
			if( db.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
				// Like ReadGeppoList, this failure path returns null without going through
				// returnResponse.
				this.setStatus<ServiceStatusConstant.C010_GEPPO_DETAIL>( ServiceStatusConstant.C010_GEPPO_DETAIL.ERR );
				return null;
			}

			// Reached only when the procedure returned Normal.
			this.setStatus<ServiceStatusConstant.C010_GEPPO_DETAIL>( ServiceStatusConstant.C010_GEPPO_DETAIL.NOR );

			return this.returnResponse( data );
		}

		/// <summary>
		/// 月報管理テーブルSPREADの合意月報区分を更新する
		/// </summary>
		public IEnumerable<UdtIOGeppo> UpdateGeppoKanriSpread( UdtIOGeppo udt ) {
			IEnumerable<UdtIOGeppo> data;

			// Updates the management table for one monthly report record, sent as a one-row table.
			using( var db = this.getDataBaseAccess( typeof( ESProcedure.UpdateGeppoKanriSpread ).Name ) ) {
				// プロシージャのデータ取得
				db.SetParam( "UdtIOGeppo", SqlDbType.Structured, new[] { udt }.List2DataTable() );
				data = db.ExecProcedure<UdtIOGeppo>();

				// 実行時エラー発生
				if( db.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					// On a non-Normal return the caller gets ERR with a null result.
					this.setStatus<ServiceStatusConstant.C010_UPDATE_KANRI_SPREAD>( ServiceStatusConstant.C010_UPDATE_KANRI_SPREAD.ERR );
					return this.returnResponse<IEnumerable<UdtIOGeppo>>( null );
				}

				this.setStatus<ServiceStatusConstant.C010_UPDATE_KANRI_SPREAD>( ServiceStatusConstant.C010_UPDATE_KANRI_SPREAD.NOR );

				return this.returnResponse( data );
			}
		}

		/// <summary>
		/// 月報集計テーブルSPREADの合意月報区分を更新する
		/// </summary>
		public IEnumerable<UdtIOGeppoDetail> UpdateGeppoShukeiSpread( IEnumerable<UdtIOGeppoDetail> udt ) {
			IEnumerable<UdtIOGeppoDetail> data;

			// プロシージャのデータ取得
			using( var db = this.getDataBaseAccess( typeof( ESProcedure.UpdateGeppoShukeiSpread ).Name ) ) {
				// Unlike the other monthly report methods, this one converts the whole incoming
				// sequence into the table-valued parameter, so every element becomes one row.
				db.SetParam( "UdtIOGeppoDetail", SqlDbType.Structured, udt.List2DataTable() );
				data = db.ExecProcedure<UdtIOGeppoDetail>();

				// 実行時エラー発生
				if( db.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					// On a non-Normal return the caller gets ERR with a null result, whatever
					// number of rows was sent.
					this.setStatus<ServiceStatusConstant.C010_UPDATE_SHUKEI_SPREAD>( ServiceStatusConstant.C010_UPDATE_SHUKEI_SPREAD.ERR );
					return this.returnResponse<IEnumerable<UdtIOGeppoDetail>>( null );
				}

				this.setStatus<ServiceStatusConstant.C010_UPDATE_SHUKEI_SPREAD>( ServiceStatusConstant.C010_UPDATE_SHUKEI_SPREAD.NOR );

				return this.returnResponse( data );
			}
		}

		/// <summary>
		/// ハードディスクの使用状況を読み込む
		/// </summary>
		public UdtDataCapacity ReadHDDVolume() {
			// The procedure is read as a sequence, but only its first row is returned.
			IEnumerable<UdtDataCapacity> data;

			// プロシージャのデータ取得
			using( var db = this.getDataBaseAccess( typeof( ESProcedure.ReadHDDVolume ).Name ) ) {
				// The procedure takes no parameters of its own.
				data = db.ExecProcedure<UdtDataCapacity>();

				// 実行時エラー発生
				if( db.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					// On a non-Normal return the caller gets ERR with a null result.
					this.setStatus<ServiceStatusConstant.C010_READ_HDD_VOLUME>( ServiceStatusConstant.C010_READ_HDD_VOLUME.ERR );
					return this.returnResponse<UdtDataCapacity>( null );
				}

				this.setStatus<ServiceStatusConstant.C010_READ_HDD_VOLUME>( ServiceStatusConstant.C010_READ_HDD_VOLUME.NOR );

				// FirstOrDefault yields null when the procedure returned no rows, so a Normal
				// status can still come with a null result.
				return this.returnResponse( data.FirstOrDefault() );
			}
		}

		#endregion R008_月報ファイル選択後画面
		#endregion F017_見積連携

		#region F020_コンパス連携対応
		/// <summary>
		/// コンパス連携概要取込
		/// </summary>
		/// <param name="prm">概要取込対象情報</param>
		/// <returns>概要取込結果情報</returns>
		public K_BH_COMMON_LIB.DataObject.WebService.WsCompassBuken GetCompassProjectBuken( WsCompassBuken prm ) {
			// The identifying fields are copied from the request first, so the response echoes
			// them even if some or all of the reads fail.
			WsCompassBuken ret = new WsCompassBuken() {
				TORIKOMI_PROJECT_NO = prm.TORIKOMI_PROJECT_NO,
				TORIKOMI_BUKEN_NO = prm.TORIKOMI_BUKEN_NO,
				GAIYO_TORIKOMI_FLG = prm.GAIYO_TORIKOMI_FLG,
				SENTAKU_BUKEN_NO = prm.SENTAKU_BUKEN_NO,
			};
			//物件情報読込
			Action BukenInf = () => {

				// Each action opens its own DataBaseAccess, so the three reads can run at the same
				// time on separate instances.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadBukenInf ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					// KAISHA_ID is bound to an empty string. LOGIN_ID and UPDATE_PG are removed
					// from the parameter set, so the procedure is called without them.
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					// The procedure's ReturnValue is not checked. Only the presence of rows
					// decides whether anything is stored.
					var tmpBukenInfList = db.ExecProcedure<UdtBukenInf>();

					//１件目のみを設定
					if( tmpBukenInfList != null && tmpBukenInfList.Any() ) {
						// Only the first property row is converted. With no rows, torikomiBukenInf
						// stays unset.
						ret.torikomiBukenInf = new K_BH_COMMON_LIB.DataObject.UserDataType.UdtBukenInf( tmpBukenInfList.First() );
					}
				}
				return;
			};
			//内訳・内訳明細情報読込
			Action UchiwakeDetail = () => {

				// This action reads CollectionReadUchiwakeInf and fills torikomiUchiwakeInf.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadUchiwakeInf ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					var tmp = db.ExecProcedure<UdtUchiwakeInf>();
					if( tmp != null && tmp.Any() ) {
						// Every returned row is converted into the shared-library type and stored
						// as an array.
						ret.torikomiUchiwakeInf = tmp.Select( x => new K_BH_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeInf( x ) ).ToArray();
					}
				}
				return;
			};

			//内訳・内訳明細情報読込
			Action UchiwakeInf = () => {

				// This action reads CollectionReadUchiwakeDetail and fills torikomiUchiwakeDetail.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadUchiwakeDetail ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					var tmp = db.ExecProcedure<UdtUchiwakeDetail>();
					if( tmp != null && tmp.Any() ) {
						// Every returned row is converted into the shared-library type and stored
						// as an array.
						ret.torikomiUchiwakeDetail = tmp.Select( x => new K_BH_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeDetail( x ) ).ToArray();
					}
				}
				return;
			};

			try {
				// Each task writes a different member of ret (torikomiBukenInf,
				// torikomiUchiwakeInf, torikomiUchiwakeDetail), so no two tasks assign the same
				// field. WaitAll returns only after all three have finished, and throws if any of
				// them threw.
				Task.WaitAll( Task.Factory.StartNew( BukenInf )
								, Task.Factory.StartNew( UchiwakeDetail )
								, Task.Factory.StartNew( UchiwakeInf )
					);
			} catch( Exception ) {
				// On a failure the status is ERR, but ret is still returned with whatever members
				// the successful tasks filled.
				this.setStatus( ServiceStatusConstant.C010_GET_CP_GAIYO.ERR );
				return this.returnResponse( ret );
			}

			// NOR means only that no task threw. A read that returned no rows leaves its member
			// unset under NOR.
			this.setStatus( ServiceStatusConstant.C010_GET_CP_GAIYO.NOR );
			return this.returnResponse( ret );
		}

		/// <summary>
		/// コンパス連携概要取込
		/// </summary>
		/// <param name="prm">概要取込対象情報</param>
		/// <returns>概要取込結果情報</returns>
		public K_BH_COMMON_LIB.DataObject.WebService.WsCompassBuken GetCompassProjectBuken_Brinetro( WsCompassBuken prm ) {
			// Same as GetCompassProjectBuken, but TO_NM and TOU_CD are also echoed, and TOU_CD is
			// passed to the three TOU_CD-specific reads below.
			WsCompassBuken ret = new WsCompassBuken() {
				TORIKOMI_PROJECT_NO = prm.TORIKOMI_PROJECT_NO,
				TORIKOMI_BUKEN_NO = prm.TORIKOMI_BUKEN_NO,
				GAIYO_TORIKOMI_FLG = prm.GAIYO_TORIKOMI_FLG,
				SENTAKU_BUKEN_NO = prm.SENTAKU_BUKEN_NO,
				TO_NM = prm.TO_NM,
				TOU_CD = prm.TOU_CD,
			};
			//物件情報読込
			Action BukenInf = () => {

				// Same property read as in GetCompassProjectBuken: only its first row is kept.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadBukenInf ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					var tmpBukenInfList = db.ExecProcedure<UdtBukenInf>();

					//１件目のみを設定
					if( tmpBukenInfList != null && tmpBukenInfList.Any() ) {
						ret.torikomiBukenInf = new K_BH_COMMON_LIB.DataObject.UserDataType.UdtBukenInf( tmpBukenInfList.First() );
					}
				}
				return;
			};

			//専用物件情報読込
			Action BukenDALRIVOInf = () => {

				// Reads the DALRIVO-specific property data for the given TOU_CD.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadBukenDALRIVOInf ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					// TOU_CD is taken from the request unchanged, including null.
					db.SetParam( "TOU_CD", System.Data.SqlDbType.NVarChar, prm.TOU_CD );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					var tmpBukenInfDALRIVOList = db.ExecProcedure<UdtBukenDALRIVOInf>();

					//１件目のみを設定
					if( tmpBukenInfDALRIVOList != null && tmpBukenInfDALRIVOList.Any() ) {
						// Only the first row is converted, into UdtBukenDALRIVOInfBH.
						ret.torikomiBukenDALRIVOInf = new K_BH_COMMON_LIB.DataObject.UserDataType.UdtBukenDALRIVOInfBH( tmpBukenInfDALRIVOList.First() );
					}
				}
				return;
			};

			//内訳・内訳明細情報読込
			Action UchiwakeDetail = () => {

				// Reads CollectionReadUchiwakeInf into torikomiUchiwakeInf, as in
				// GetCompassProjectBuken.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadUchiwakeInf ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					var tmp = db.ExecProcedure<UdtUchiwakeInf>();
					if( tmp != null && tmp.Any() ) {
						ret.torikomiUchiwakeInf = tmp.Select( x => new K_BH_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeInf( x ) ).ToArray();
					}
				}
				return;
			};

			//内訳・内訳明細情報読込
			Action UchiwakeDetailSdt = () => {

				// Fills torikomiUchiwakeDetail from CollectionReadUchiwakeDetailSdt, filtered by
				// TOU_CD, instead of the plain detail procedure used in GetCompassProjectBuken.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadUchiwakeDetailSdt ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.SetParam( "TOU_CD", System.Data.SqlDbType.NVarChar, prm.TOU_CD );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					var tmp = db.ExecProcedure<UdtUchiwakeDetail>();
					if( tmp != null && tmp.Any() ) {
						ret.torikomiUchiwakeDetail = tmp.Select( x => new K_BH_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeDetail( x ) ).ToArray();
					}
				}
				return;
			};

			//専用内訳明細情報読込
			Action UchiwakeDetailDALRIVO = () => {

				// Reads the DALRIVO-specific detail rows for the given TOU_CD.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadUchiwakeDetailDALRIVO ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.SetParam( "TOU_CD", System.Data.SqlDbType.NVarChar, prm.TOU_CD );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					// Rows come back as UdtUchiwakeDetail_Brinetro and are converted to
					// UdtUchiwakeDetail_DALRIVO.
					var tmp = db.ExecProcedure<UdtUchiwakeDetail_Brinetro>();
					if( tmp != null && tmp.Any() ) {
						ret.torikomiUchiwakeDetailDALRIVO = tmp.Select( x => new K_BH_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeDetail_DALRIVO( x ) ).ToArray();
					}
				}
				return;
			};

			try {
				// Five tasks, each filling its own member of ret: torikomiBukenInf,
				// torikomiBukenDALRIVOInf, torikomiUchiwakeInf, torikomiUchiwakeDetail and
				// torikomiUchiwakeDetailDALRIVO. If any task throws, the status is ERR and the
				// members filled by the other tasks are still returned.
				Task.WaitAll( Task.Factory.StartNew( BukenInf )
								, Task.Factory.StartNew( BukenDALRIVOInf )
								, Task.Factory.StartNew( UchiwakeDetail )
								, Task.Factory.StartNew( UchiwakeDetailSdt )
								, Task.Factory.StartNew( UchiwakeDetailDALRIVO )
					);
			} catch( Exception ) {
				// ret is returned even on ERR, so the caller must check the status before trusting
				// the members.
				this.setStatus( ServiceStatusConstant.C010_GET_CP_GAIYO.ERR );
				return this.returnResponse( ret );
			}

			// NOR means only that no task threw. Empty reads leave their members unset.
			this.setStatus( ServiceStatusConstant.C010_GET_CP_GAIYO.NOR );
			return this.returnResponse( ret );
		}

		/// <summary>
		/// 取込物件の情報を読み込む
		/// </summary>
		/// <param name="prm">概要取込対象情報</param>
		/// <returns>概要取込結果情報</returns>
		public K_BH_COMMON_LIB.DataObject.WebService.WsCompassBuken DeleteGetCompassProjectBuken( WsCompassBuken prm ) {
			// Runs the same three reads as GetCompassProjectBuken, with the same echoed fields.
			// Nothing in this method deletes data.
			WsCompassBuken ret = new WsCompassBuken() {
				TORIKOMI_PROJECT_NO = prm.TORIKOMI_PROJECT_NO,
				TORIKOMI_BUKEN_NO = prm.TORIKOMI_BUKEN_NO,
				GAIYO_TORIKOMI_FLG = prm.GAIYO_TORIKOMI_FLG,
				SENTAKU_BUKEN_NO = prm.SENTAKU_BUKEN_NO,
			};
			//物件情報読込
			Action BukenInf = () => {

				// Property read: only the first row is kept, as in GetCompassProjectBuken.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadBukenInf ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					var tmpBukenInfList = db.ExecProcedure<UdtBukenInf>();

					//１件目のみを設定
					if( tmpBukenInfList != null && tmpBukenInfList.Any() ) {
						ret.torikomiBukenInf = new K_BH_COMMON_LIB.DataObject.UserDataType.UdtBukenInf( tmpBukenInfList.First() );
					}
				}
				return;
			};
			//内訳・内訳明細情報読込
			Action UchiwakeDetail = () => {

				// Reads CollectionReadUchiwakeInf into torikomiUchiwakeInf.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadUchiwakeInf ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					var tmp = db.ExecProcedure<UdtUchiwakeInf>();
					if( tmp != null && tmp.Any() ) {
						ret.torikomiUchiwakeInf = tmp.Select( x => new K_BH_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeInf( x ) ).ToArray();
					}
				}
				return;
			};

			//内訳・内訳明細情報読込
			Action UchiwakeInf = () => {

				// Reads CollectionReadUchiwakeDetail into torikomiUchiwakeDetail.
				using( var db = this.getDataBaseAccess( typeof( ESProcedure.CollectionReadUchiwakeDetail ).Name ) ) {
					db.SetParam( "BUKEN_NO", System.Data.SqlDbType.Int, prm.TORIKOMI_BUKEN_NO );
					db.SetParam( "KAISHA_ID", System.Data.SqlDbType.NVarChar, string.Empty );
					db.RemoveParam( "LOGIN_ID" );
					db.RemoveParam( "UPDATE_PG" );

					var tmp = db.ExecProcedure<UdtUchiwakeDetail>();
					if( tmp != null && tmp.Any() ) {
						ret.torikomiUchiwakeDetail = tmp.Select( x => new K_BH_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeDetail( x ) ).ToArray();
					}
				}
				return;
			};

			try {
				// As above, each task writes a different member of ret, and WaitAll throws if any
				// task threw.
				Task.WaitAll( Task.Factory.StartNew( BukenInf )
								, Task.Factory.StartNew( UchiwakeDetail )
								, Task.Factory.StartNew( UchiwakeInf )
					);
			} catch( Exception ) {
				// On a failure the status is ERR, and ret is returned with the members the other
				// tasks filled.
				this.setStatus( ServiceStatusConstant.C010_GET_CP_GAIYO.ERR );
				return this.returnResponse( ret );
			}

			this.setStatus( ServiceStatusConstant.C010_GET_CP_GAIYO.NOR );
			return this.returnResponse( ret );
		}

		#endregion

		#region F027_プロジェクト、物件フォルダ移動

		/// <summary>
		/// フォルダの位置を更新する
		/// </summary>
		/// <param name="pjBukenInfPrm">移動対象のプロジェクト物件情報</param>
		public void MoveFolderPosition( UdtIOProjectBukenInf_List pjBukenInfPrm ) {
			// Moves one project or property within the folder tree, using the parent, project and
			// display-order values from the argument.
			using( var db = this.getDataBaseAccess( typeof( ESProcedure.WriteFolderPosition ).Name ) ) {
				db.SetParam( "OYA_PROJECT_NO", System.Data.SqlDbType.Int, pjBukenInfPrm.OYA_PROJECT_NO );
				db.SetParam( "PROJECT_NO", System.Data.SqlDbType.Int, pjBukenInfPrm.PROJECT_NO );
				db.SetParam( "DISP_NO", System.Data.SqlDbType.Int, pjBukenInfPrm.DISP_NO );
				// The value carried in the argument's BUKEN_NO member is what is bound to the
				// UPDOWN_CHOICE_FLG bit parameter.
				db.SetParam( "UPDOWN_CHOICE_FLG", System.Data.SqlDbType.Bit, pjBukenInfPrm.BUKEN_NO );
				db.ExecProcedure();

				// The procedure returns no rows, so only the status reaches the caller.
				if( db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					this.setStatus<ServiceStatusConstant.C010_MOVE_FOLDER>( ServiceStatusConstant.C010_MOVE_FOLDER.NOR );
				}
				else {
					this.setStatus<ServiceStatusConstant.C010_MOVE_FOLDER>( ServiceStatusConstant.C010_MOVE_FOLDER.ERR );
				}
			}
			// 戻り値はないので、ステータスのみ返却する
			this.returnResponse();
		}

		#endregion //F027_プロジェクト、物件フォルダ移動


		#region F032_事業本部版物件表示

		/// <summary>
		/// 支店間案件の表示状態を更新する
		/// </summary>
		/// <param name="mode">現在の状態</param>
		/// <returns>True:実行完了 False:実行エラー</returns>
		public bool ChangeShitenkanBukenMode( bool mode ) {
			// The client sends the mode it currently shows as OLD_MODE, and the procedure changes
			// the stored mode from that value.
			using( var db = this.getDataBaseAccess( typeof( ESProcedure.ChangeHanyoMstShitenKanBukenHyojiMode ).Name ) ) {
				db.SetParam( "OLD_MODE", SqlDbType.Bit, mode );
				db.ExecProcedure();

				if( db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.Normal ) {
					this.setStatus<ServiceStatusConstant.C010_CHANGE_SHITENKAN_HYOJI_MODE>( ServiceStatusConstant.C010_CHANGE_SHITENKAN_HYOJI_MODE.NOR );
					// The boolean result mirrors the status: true with NOR, false with ERR.
					return this.returnResponse( true );
				}
				else {
					this.setStatus<ServiceStatusConstant.C010_CHANGE_SHITENKAN_HYOJI_MODE>( ServiceStatusConstant.C010_CHANGE_SHITENKAN_HYOJI_MODE.ERR );
					return this.returnResponse( false );
				}
			}

		}

		#endregion


		#region F042_起動時の最新版への自動アップデート

		/// <summary>
		/// サーバのバージョン情報を取得する。
		/// </summary>
		/// <returns>Version 情報</returns>
		public string GetServerVersion() {
			string version = string.Empty;

			// Reads the file version resource of the file that holds the running service assembly,
			// not the assembly version attribute.
			System.Diagnostics.FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo( System.Reflection.Assembly.GetExecutingAssembly().Location );
			// FileVersion can be null when the file has no version resource. It is passed back as
			// it is.
			version = fileVersionInfo.FileVersion;

			// The status is always NOR. No database call is made here.
			this.setStatus( ServiceStatusConstant.C010_GET_SERVER_VERSION.NOR );
			return this.returnResponse( version );
		}

		#endregion
	}
}
