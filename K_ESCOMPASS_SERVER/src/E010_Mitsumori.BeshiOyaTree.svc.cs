/*
 * Wraps stored-procedure calls for the estimate service as one part of the class. Each method gets
 * a database access object for a procedure type and binds either scalar values or a table-valued
 * parameter built from a list. It then runs the procedure and checks ReturnValue against the
 * normal code. The private helpers hand back the rows only on a normal return and null otherwise.
 * The two public tree methods instead record a success or failure status and pass the rows on to
 * returnResponse.
 */
using System.Data;
using System.Collections.Generic;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

using K_ESCOMPASS_SERVER.Base;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
	/// <summary>
	///
	/// 見積のデータアクセスクラス。
	///
	/// </summary>
	public partial class E010_Mitsumori
		: KServiceBase, IE010_Mitsumori
	{
		/// <summary>
		///
		/// 内訳入力明細経費取得処理
		/// 
		/// </summary>
		/// <param name="bukenNo">物件No.</param>
		/// <param name="uchiwakeNo">内訳No.</param>
		/// <param name="meisaiNo">明細No.</param>
		/// <param name="kaisoKbn">解層区分</param>
		/// <returns>処理結果</returns>
		IEnumerable<UdtIOKohiDetail> readKohiDetailList(int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn)
		{
			// ret is returned only after a normal return value, so callers get either the full row
			// set or null, never rows from a failed call.
			IEnumerable<UdtIOKohiDetail> ret = null ;

			// The first argument is the procedure type's class name and the second is this
			// method's name. The using block disposes the access object on every exit, including
			// the early return inside it.
			using(var dba = this.getDataBaseAccess(typeof(ReadKohiDetailList).Name, "readKohiDetailList"))
			{
				dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
				dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
				// The detail number's parameter name comes from the shared KEY_MEISAI_NO constant
				// rather than a literal.
				dba.SetParam(KEY_MEISAI_NO, SqlDbType.BigInt, meisaiNo);
				dba.SetParam("KAISO_KBN", SqlDbType.BigInt, kaisoKbn);

				// ReturnValue is only meaningful after ExecProcedure has run, so the execute call
				// must come before the check below.
				ret = dba.ExecProcedure<UdtIOKohiDetail>();

				// On any non-normal code the rows in ret are dropped, and control falls through to
				// the null return after the block.
				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		///
		/// 明細付属情報取得処理
		/// 
		/// </summary>
		/// <param name="bukenNo">物件No.</param>
		/// <returns>処理結果</returns>
		IEnumerable<UdtMeisaiFuzokuDetail> readMeisaiFuzokuDetailList(int? bukenNo)
		{
			IEnumerable<UdtMeisaiFuzokuDetail> ret = null ;

            //更新対象設定処理用の変数定義
            IEnumerable<UdtKeyMeisaiInfPrm> prmList = null;

            //更新対象設定処理へ渡す更新対象生成
            var wkList = new List<UdtKeyMeisaiInfPrm>();

            // The table-valued parameter is built as a single row that sets only BUKEN_NO; the
            // other members of UdtKeyMeisaiInfPrm keep their defaults. For example, bukenNo 5
            // gives one row with BUKEN_NO = 5, and a null bukenNo gives one row carrying null.
            var wk1 = new UdtKeyMeisaiInfPrm();

            wk1.BUKEN_NO = bukenNo;

            wkList.Add(wk1);

            prmList = wkList;

            using (var dba = this.getDataBaseAccess(typeof(ReadMeisaiFuzokuDetailListByKey).Name, "readMeisaiFuzokuDetailList"))
			{
                // List2DataTable turns the one-row list into a DataTable so it can be sent as a
                // Structured parameter, whose name matches the row type's name.
                dba.SetParam("UdtKeyMeisaiInfPrm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prmList));

                ret = dba.ExecProcedure<UdtMeisaiFuzokuDetail>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// Reads the breakdown tree for one property number, following the same null-on-error rule
		/// as the other private readers.
		/// </summary>
		IEnumerable<UdtReadUchiwakeTreeRet> readUchiwakeTree(int? bukenNo)
		{
			IEnumerable<UdtReadUchiwakeTreeRet> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(ReadUchiwakeTree).Name, "readUchiwakeTree"))
			{
				dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

				ret = dba.ExecProcedure<UdtReadUchiwakeTreeRet>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// 子工事内訳別べし親ツリー表示
		/// </summary>
		/// <param name="wsPrm">パラメータ</param>
		/// <returns>ステータス情報</returns>
		public IEnumerable<UdtReadBeshiOyaTreeRet> GetUchiwakeBeshiOyaTree(WsBeshiOyaTree wsPrm)
		{
			// Unlike the private helpers, this public method does not return null on error; it
			// sets a status and still passes ret onward.
			IEnumerable<UdtReadBeshiOyaTreeRet> ret = null ;
			
			using(var dba = this.getDataBaseAccess(typeof(ReadBeshiOyaTree).Name, "GetUchiwakeBeshiOyaTree"))
			{
				// wsPrm is dereferenced without a check, so callers must supply a non-null
				// parameter object.
				dba.SetParam("BUKEN_NO", SqlDbType.Int, wsPrm.bukenNo);
				dba.SetParam("UCHIWAKE_BESHI_FLG", SqlDbType.Bit, wsPrm.uchiwakeBeshiFlg);

				ret = dba.ExecProcedure<UdtReadBeshiOyaTreeRet>();
				
				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					// The status constant is the only signal of success here, because the returned
					// rows are not cleared on failure.
					setStatus(ServiceStatusConstant.E010_GET_BESHI_OYA_TREE.SUCCESS);
				}
				else
				{
					setStatus(ServiceStatusConstant.E010_GET_BESHI_OYA_TREE.FAILURE);
				}
			}
			
			// ret reaches returnResponse in both branches, whatever ExecProcedure produced.
			return returnResponse(ret) ;
		}
		
		/// <summary>
		/// 業者別べし親ツリー表示
		/// </summary>
		/// <param name="wsPrm">パラメータ</param>
		/// <returns>ステータス情報</returns>
		public IEnumerable<UdtReadBeshiOyaTreeRet> GetGyoushabetsuBeshiOyaTree(WsBeshiOyaTree wsPrm)
		{
			IEnumerable<UdtReadBeshiOyaTreeRet> ret = null ;
			
			// Matches GetUchiwakeBeshiOyaTree except for the procedure type, and it reports
			// through the same success and failure constants.
			using(var dba = this.getDataBaseAccess(typeof(ReadGyoushabetsuBeshiOyaTree).Name, "GetGyoushabetsuBeshiOyaTree"))
			{
				dba.SetParam("BUKEN_NO", SqlDbType.Int, wsPrm.bukenNo);
				dba.SetParam("UCHIWAKE_BESHI_FLG", SqlDbType.Bit, wsPrm.uchiwakeBeshiFlg);

				ret = dba.ExecProcedure<UdtReadBeshiOyaTreeRet>();
				
				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					setStatus(ServiceStatusConstant.E010_GET_BESHI_OYA_TREE.SUCCESS);
				}
				else
				{
					setStatus(ServiceStatusConstant.E010_GET_BESHI_OYA_TREE.FAILURE);
				}
			}
			
			return returnResponse(ret) ;
		}

		/// <summary>
		/// The caller's rows go to the procedure as a table-valued parameter, and rows of the same
		/// type come back. The result is null if the return code is not normal.
		/// </summary>
		IEnumerable<UdtUchiwakemeisaiKaiJugde> getKaiHantei(IEnumerable<UdtUchiwakemeisaiKaiJugde> prmList)
		{
			IEnumerable<UdtUchiwakemeisaiKaiJugde> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(CheckUchiwakeMeisaiKaiHantei).Name, "getKaiHantei"))
			{
				dba.SetParam("UdtUchiwakemeisaiKaiJugde", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prmList));

				ret = dba.ExecProcedure<UdtUchiwakemeisaiKaiJugde>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// Has the same shape and parameter type as getKaiHantei but runs a different procedure, so
		/// one input list can be sent to either check.
		/// </summary>
		IEnumerable<UdtUchiwakemeisaiKaiJugde> getRomuHantei(IEnumerable<UdtUchiwakemeisaiKaiJugde> prmList)
		{
			IEnumerable<UdtUchiwakemeisaiKaiJugde> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(CheckUchiwakeMeisaiRomuHantei).Name, "getRomuHantei"))
			{
				dba.SetParam("UdtUchiwakemeisaiKaiJugde", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prmList));

				ret = dba.ExecProcedure<UdtUchiwakemeisaiKaiJugde>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// Looks up column patterns by login ID, screen ID and screen mode. Strings are bound as
		/// VarChar, and the nullable mode is bound as Int.
		/// </summary>
		IEnumerable<UdtIOColumnPattern> readColumnPattern(string loginId, string gamenId, int? gamenModeKbn)
		{
			IEnumerable<UdtIOColumnPattern> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(ReadColumnPattern).Name, "readColumnPattern"))
			{
				dba.SetParam("SEARCH_LOGIN_ID", SqlDbType.VarChar, loginId);
				dba.SetParam("GAMEN_ID", SqlDbType.VarChar, gamenId);
				dba.SetParam("GAMEN_MODE_KBN", SqlDbType.Int, gamenModeKbn);

				ret = dba.ExecProcedure<UdtIOColumnPattern>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// Extends the pattern lookup with a pattern number, a selection flag bound as Bit, and an
		/// option code. All six values are passed as given, nulls included.
		/// </summary>
		IEnumerable<UdtIOColumnPatternDetail> readColumnPatternDetail(string loginId, string gamenId, int? gamenModeKbn, long? patternNo, bool? SelectKbn, int? Option_Cd)
		{
			IEnumerable<UdtIOColumnPatternDetail> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(ReadColumnPatternDetail).Name, "readColumnPatternDetail"))
			{
				dba.SetParam("SEARCH_LOGIN_ID", SqlDbType.VarChar, loginId);
				dba.SetParam("GAMEN_ID", SqlDbType.VarChar, gamenId);
				dba.SetParam("GAMEN_MODE_KBN", SqlDbType.Int, gamenModeKbn);
				dba.SetParam("COLUMN_PATTERN_NO", SqlDbType.BigInt, patternNo);
				dba.SetParam("SELECT_KBN", SqlDbType.Bit, SelectKbn);
				dba.SetParam("OPTION_CD", SqlDbType.Int, Option_Cd);

				ret = dba.ExecProcedure<UdtIOColumnPatternDetail>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// Takes the same three keys as readColumnPattern but calls the header procedure and maps
		/// rows to the header type.
		/// </summary>
		IEnumerable<UdtIOColumnPatternHeader> readColumnPatternHeader(string loginId, string gamenId, int? gamenModeKbn)
		{
			IEnumerable<UdtIOColumnPatternHeader> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(ReadColumnPatternHeader).Name, "readColumnPatternHeader"))
			{
				dba.SetParam("SEARCH_LOGIN_ID", SqlDbType.VarChar, loginId);
				dba.SetParam("GAMEN_ID", SqlDbType.VarChar, gamenId);
				dba.SetParam("GAMEN_MODE_KBN", SqlDbType.Int, gamenModeKbn);

				ret = dba.ExecProcedure<UdtIOColumnPatternHeader>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// This and the next three initializers all take UdtUchiwakeInfInitialPrm rows. The same
		/// list can therefore seed the breakdown info, details, expenses and labor, each through
		/// its own procedure.
		/// </summary>
		IEnumerable<UdtIOUchiwakeInf> uchiwakeInfInitialList(IEnumerable<UdtUchiwakeInfInitialPrm> prmList)
		{
			IEnumerable<UdtIOUchiwakeInf> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(UchiwakeInfInitialList).Name, "uchiwakeInfInitialList"))
			{
				// The parameter name must match the row type's name, because the list is converted
				// column by column by List2DataTable.
				dba.SetParam("UdtUchiwakeInfInitialPrm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prmList));

				ret = dba.ExecProcedure<UdtIOUchiwakeInf>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// Returns breakdown detail rows for the given initial parameters, or null when the return
		/// code is not normal.
		/// </summary>
		IEnumerable<UdtIOUchiwakeDetail> uchiwakeDetailInitialList(IEnumerable<UdtUchiwakeInfInitialPrm> prmList)
		{
			IEnumerable<UdtIOUchiwakeDetail> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(UchiwakeDetailInitialList).Name, "uchiwakeDetailInitialList"))
			{
				dba.SetParam("UdtUchiwakeInfInitialPrm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prmList));

				ret = dba.ExecProcedure<UdtIOUchiwakeDetail>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// Returns breakdown expense rows for the given initial parameters, or null when the return
		/// code is not normal.
		/// </summary>
		IEnumerable<UdtIOUchiwakeKeihiInf> uchiwakeKeihiInitialList(IEnumerable<UdtUchiwakeInfInitialPrm> prmList)
		{
			IEnumerable<UdtIOUchiwakeKeihiInf> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(UchiwakeKeihiInitialList).Name, "uchiwakeKeihiInitialList"))
			{
				dba.SetParam("UdtUchiwakeInfInitialPrm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prmList));

				ret = dba.ExecProcedure<UdtIOUchiwakeKeihiInf>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// Returns breakdown labor rows for the given initial parameters, or null when the return
		/// code is not normal.
		/// </summary>
		IEnumerable<UdtIOUchiwakeRomuInf> uchiwakeRomuInitialList(IEnumerable<UdtUchiwakeInfInitialPrm> prmList)
		{
			IEnumerable<UdtIOUchiwakeRomuInf> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(UchiwakeRomuInitialList).Name, "uchiwakeRomuInitialList"))
			{
				dba.SetParam("UdtUchiwakeInfInitialPrm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prmList));

				ret = dba.ExecProcedure<UdtIOUchiwakeRomuInf>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}

		/// <summary>
		/// Unlike the four breakdown initializers, this one takes its own UdtMeisaiInfInitialPrm
		/// row type and binds it under that type's name.
		/// </summary>
		IEnumerable<UdtIOMeisaiInf> meisaiInfInitialList(IEnumerable<UdtMeisaiInfInitialPrm> prmList)
		{
			IEnumerable<UdtIOMeisaiInf> ret = null ;

			using(var dba = this.getDataBaseAccess(typeof(MeisaiInfInitialList).Name, "meisaiInfInitialList"))
			{
				dba.SetParam("UdtMeisaiInfInitialPrm", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prmList));

				ret = dba.ExecProcedure<UdtIOMeisaiInf>();

				if(dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
				{
					return ret ;
				}
			}

			//DBエラー
			return null ;
		}
	}
}
