/*
 * Declares a WCF service contract whose operations are all exposed as HTTP POST endpoints through
 * WebInvoke. It covers a user check, a login-date update, a password change, database and IIS
 * status checks, starting the service in a given SqlServerConstant.MODE, clearing login info, and
 * a detail lookup keyed by an optional code. The first three operations all take the same VmLogin
 * object.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IA001_Login
    {
		[WebInvoke(Method = "POST")]
		[OperationContract]
		VmLogin CheckUser(VmLogin loginInfo);

		[WebInvoke(Method = "POST")]
		[OperationContract]
		void UpdateLoginDate(VmLogin loginInfo);

		[WebInvoke(Method = "POST")]
		[OperationContract]
		void ChangePassword(VmLogin loginInfo);

		[WebInvoke(Method = "POST")]
		[OperationContract]
		void CheckDataBaseState();

		[OperationContract]
		[WebInvoke(Method = "POST")]
		void StartService(SqlServerConstant.MODE mode);

		[WebInvoke(Method = "POST")]
		[OperationContract]
		string CheckIISService();

		[OperationContract]
		[WebInvoke(Method = "POST")]
		void ClearLoginInfo();

		[WebInvoke(Method = "POST")]
		[OperationContract]
		IEnumerable<UdtHaitaInfoDetail> GetHaitaDetail(int? optionCode);
	}
}
