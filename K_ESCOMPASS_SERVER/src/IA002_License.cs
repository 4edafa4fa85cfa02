/*
 * Declares a WCF contract for license handling, exposed as HTTP POST operations. All three calls
 * take a VmLogin and return nothing, so none of them reports a result through its return value.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_SERVER_LIB.Constant;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// ライセンスチェック
    /// </summary>
    [ServiceContract]
    public interface IA002_License
    {
		/// <summary>
		/// ライセンスチェック
		/// </summary>
		/// <param name="loginInfo"></param>
		[OperationContract]
		[WebInvoke(Method = "POST")]
		void CheckLicense(VmLogin loginInfo);

		[WebInvoke(Method = "POST")]
		[OperationContract]
		void Login(VmLogin loginInfo);

		[OperationContract]
		[WebInvoke(Method = "POST")]
		void Logout(VmLogin loginInfo);
	}
}
