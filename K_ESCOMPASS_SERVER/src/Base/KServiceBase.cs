using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.ServiceModel.Web;
using K_ESCOMPASS_SERVER.Properties;
using K_ESCOMPASS_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER.Base
{
    /// <summary>
    /// サービス基底クラス: the database access of one call, and the status returned with its response
    /// </summary>
    public abstract class KServiceBase
    {
        /// <summary>The response header that carries the status</summary>
        public const string STATUS_HEADER = "ServiceStatus";

        /// <summary>The request header that carries the login id</summary>
        public const string LOGIN_ID_HEADER = "LOGIN_ID";

        private readonly string loginId;
        private string status;

        /// <summary>
        /// One object serves one call; the login id is read here, on the request thread, because
        /// getDataBaseAccess is also called from worker tasks.
        /// </summary>
        protected KServiceBase()
        {
            loginId = WebOperationContext.Current?.IncomingRequest.Headers[LOGIN_ID_HEADER];
        }

        /// <summary>クラウド版か</summary>
        protected bool isCloud
        {
            get { return Settings.Default.IS_CLOUD; }
        }

        /// <summary>会社ID</summary>
        protected string comId
        {
            get { return Settings.Default.COM_ID; }
        }

        /// <summary>
        /// Opens the database access for one procedure, with LOGIN_ID and UPDATE_PG already set
        /// </summary>
        protected DataBaseAccess getDataBaseAccess(string procedureName, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "")
        {
            DataBaseAccess dba = new DataBaseAccess(Settings.Default.ConnectionString, procedureName);
            dba.SetParam(ProcParamConstant.LOGIN_ID, SqlDbType.VarChar, loginId);
            dba.SetParam(ProcParamConstant.UPDATE_PG, SqlDbType.VarChar, memberName);
            return dba;
        }

        /// <summary>
        /// Puts the status on the response at once where the call has a request context (some methods return
        /// without returnResponse), and keeps it for returnResponse after worker tasks
        /// </summary>
        protected void setStatus<T>(T status)
        {
            this.status = typeof(T).Name + "." + status;
            returnResponse();
        }

        protected void returnResponse()
        {
            WebOperationContext context = WebOperationContext.Current;
            if (status != null && context != null)
            {
                context.OutgoingResponse.Headers[STATUS_HEADER] = Uri.EscapeDataString(status);
            }
        }

        protected T returnResponse<T>(T value)
        {
            returnResponse();
            return value;
        }

        protected T returnResponse<T>()
        {
            return returnResponse(default(T));
        }
    }
}
