/*
 * Wraps a REST API in one class. Most public wrappers build a URL from m_strHttp, m_strAddress and
 * m_strPort, turn a model into UTF-8 JSON with Newtonsoft.Json, and send it through one of the
 * verb helpers: GET, GET_PARALLEL, POST, POST_LOGIN, POST_WITHOUT_AUTOHRIZATION, PUT, PATCH or
 * DELETE. On HTTP_OK the wrapper deserializes the reply into a ref argument. The helpers share
 * m_strSession: they return NO_SESSION while it is empty, except for a few login, report and
 * registration paths, and send it as the Session_ID cookie. Signed helpers also add a time header
 * and an HMAC-SHA256 Authorization header keyed by m_strLoginPW, so a caller logs in through
 * POST_SESSION before most other calls.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace WebServiceStubDll
{
    /// <summary>
    /// Holds one server endpoint, one login and one session per instance, with nothing static
    /// beyond the password helpers, so two instances can talk to different servers with different
    /// sessions. Every public request method returns the server status cast to HTTP_STATUS_CODE. It
    /// returns NO_SESSION when the session check fails before sending, and 0 when a WebException
    /// carries no HTTP response, for example on a timeout or a refused connection.
    /// </summary>
    public class WebServiceStub
    {
        /// <summary>
        /// Cookie name under which m_strSession goes out; each verb helper adds it to its own fresh
        /// CookieContainer just before sending, except on paths that contain /V1/Session.
        /// </summary>
        private const string SESSION_NAME = "Session_ID";
        /// <summary>
        /// Fixed at construction and passed as bUser by every wrapper in this class. It picks the
        /// word that begins the Authorization header and the service number sent by the
        /// stored-credential POST_SESSION overload.
        /// </summary>
        private bool m_bUser;

        /// <summary>
        /// Scheme prefix put in front of the address in every URL. The constructors set plain http;
        /// a caller can change it through HTTP before building requests, and AddAuthorizationHeader
        /// still finds the path because it starts searching after the scheme.
        /// </summary>
        string m_strHttp;
        string m_strPort;
        string m_strAddress;
        /// <summary>
        /// Login name sent by the stored-credential POST_SESSION overload; the credential
        /// POST_SESSION overload replaces it after a successful login.
        /// </summary>
        string m_strLoginID;
        /// <summary>
        /// Key for every HMAC signature made by GenerateHttpAuthorization. It must be set by a
        /// constructor, by LOGIN_PW or by a successful POST_SESSION before any signed helper runs.
        /// </summary>
        string m_strLoginPW;
        /// <summary>
        /// Empty means no session. The helpers then return NO_SESSION for paths that need one, and
        /// GenerateHttpAuthorization signs with "0" instead. POST_SESSION sets it, DELETE on a
        /// session path clears it, and SESSION exposes it to callers.
        /// </summary>
        string m_strSession;

        /// <summary>
        /// Read each time a URL is built, so a change affects the next call and not requests
        /// already sent.
        /// </summary>
        public string ADDRESS
        {
            set { m_strAddress = value; }
            get { return m_strAddress; }
        }

        /// <summary>
        /// Kept as text and joined after ':' in each URL, so it must hold only the port digits.
        /// </summary>
        public string PORT
        {
            set { m_strPort = value; }
            get { return m_strPort; }
        }

        /// <summary>
        /// Replaces the scheme prefix for later URLs. The value must end with "//", because
        /// AddAuthorizationHeader expects the host to follow it.
        /// </summary>
        public string HTTP
        {
            set { m_strHttp = value; }
            get { return m_strHttp; }
        }

        public string LOGIN_ID
        {
            set { m_strLoginID = value; }
            get { return m_strLoginID; }
        }

        /// <summary>
        /// Setting this changes the HMAC key used for every later signed request, without logging
        /// in again.
        /// </summary>
        public string LOGIN_PW
        {
            set { m_strLoginPW = value; }
            get { return m_strLoginPW; }
        }

        /// <summary>
        /// Lets a caller reuse a session obtained elsewhere, as the six-argument constructor does.
        /// Setting it to an empty string makes the session-checked helpers return NO_SESSION again.
        /// </summary>
        public string SESSION
        {
            set { m_strSession = value; }
            get { return m_strSession; }
        }

        /// <summary>
        /// Used for most list and detail responses. JSON nulls leave the model property at whatever
        /// value the model gives it, and JSON members with no matching property are skipped without
        /// an error.
        /// </summary>
        JsonSerializerSettings m_JsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };

        #region 생성자 & RESTful 함수
        /// <summary>
        /// Builds a client with no credentials. Signed requests need LOGIN_PW set first, and
        /// session-checked calls need SESSION or a successful credential POST_SESSION before they
        /// are sent.
        /// </summary>
        public WebServiceStub(string strAddress, string strPort, bool bUser)
        {
            m_strSession = "";
            m_bUser = bUser;
            m_strPort = strPort;
            m_strAddress = strAddress;
            m_strHttp = "http://";
        }

        /// <summary>
        /// Stores credentials so the stored-credential POST_SESSION overload can log in with them
        /// and later requests can be signed with the password. The session starts empty, so most
        /// calls return NO_SESSION until that login succeeds.
        /// </summary>
        public WebServiceStub(string strAddress, string strPort, string strLoginID, string strLoginPW, bool bUser)
        {
            m_strSession = "";

            m_bUser = bUser;
            m_strPort = strPort;
            m_strAddress = strAddress;
            m_strLoginID = strLoginID;
            m_strLoginPW = strLoginPW;
            m_strHttp = "http://";
        }

        /// <summary>
        /// Restores a client around an existing session, so requests can be sent at once without
        /// logging in. The password given here must be the one the server expects for that
        /// session's signatures.
        /// </summary>
        public WebServiceStub(string strAddress, string strPort, string strLoginID, string strLoginPW, string strSession, bool bUser)
        {
            m_strSession = "";

            m_bUser = bUser;
            m_strPort = strPort;
            m_strAddress = strAddress;
            m_strLoginID = strLoginID;
            m_strLoginPW = strLoginPW;
            m_strSession = strSession;
            m_strHttp = "http://";
        }

        /// <summary>
        /// Sends a signed GET with the session cookie and returns the status. On success
        /// strResBuffer receives the whole body. On an HTTP error the body is read only for the
        /// debug message, and strResBuffer keeps its incoming value, so callers must check the
        /// result before parsing it. Exceptions other than WebException are not caught here and
        /// reach the caller.
        /// </summary>
        public HTTP_STATUS_CODE GET(string strURL, ref string strResBuffer, bool bUser)
        {
            string strTSM = null;
            int nResult = 0;
            Cookie cookie = null;
            Stream objStream = null;
            HttpWebResponse objResponse = null;

            // Checked before any network work, so every wrapper built on GET returns NO_SESSION at
            // once when no login has happened.
            if (m_strSession == null || m_strSession.Length == 0)
            {
                return HTTP_STATUS_CODE.NO_SESSION;
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.Credentials = CredentialCache.DefaultCredentials;
            // A new container per request means only the cookie added below is sent, and cookies
            // set by the server in a response are not kept for later calls.
            request.CookieContainer = new CookieContainer();
            request.Method = "GET";
            request.Timeout = 60000; // 60s
            request.ContentType = "application/json;charset=UTF-8";
            request.Accept = "application/json";

            // SET COOKIE DATE
            cookie = new Cookie(SESSION_NAME, m_strSession);
            // The cookie is bound to the request URI, so the container sends it with this request
            // to this host and path.
            request.CookieContainer.Add(request.RequestUri, cookie);

            // bUser picks the word that begins the Authorization value; the rest of the header
            // does not depend on it.
            if (bUser == true)
            {
                strTSM = "TSM";
            }
            else
            {
                strTSM = "TSMC";
            }

            // Headers have to be complete before GetResponse, which sends the request, so signing
            // happens here and not inside the try block.
            AddAuthorizationHeader(request, strURL, strTSM);

            try
            {
                WebServiceStubUtil.OutputDebugString(1, this, "[V2 REQUEST] GET URL(" + strURL + ")");
                // HttpWebRequest throws WebException for error statuses, so this success branch
                // reads only a non-error status and the catch below handles the rest.
                objResponse = (HttpWebResponse)request.GetResponse();

                // Get Stream Data From Returned Object
                objStream = objResponse.GetResponseStream();

                // 4. Pass Stream Data To Reader
                StreamReader objReader = new StreamReader(objStream);

                // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                strResBuffer = objReader.ReadToEnd();
                objReader.Close();

                // The numeric status, for example 200, becomes the return value through the cast
                // at the end of the method.
                nResult = (int)objResponse.StatusCode;
            }
            catch (WebException ex)
            {
                // ex.Response is null when no HTTP reply came back, such as on a timeout or DNS
                // failure. nResult then stays 0, and 0 is what the caller sees.
                if (ex != null && ex.Response != null)
                {
                    // The server's error status, for example 401 or 404, replaces 0 and is
                    // returned as is.
                    nResult = (int)((HttpWebResponse)ex.Response).StatusCode;

                    // Get Stream Data From Returned Object
                    objStream = ((HttpWebResponse)ex.Response).GetResponseStream();

                    // 4. Pass Stream Data To Reader
                    StreamReader objReader = new StreamReader(objStream);

                    // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                    string strResBuffer2 = objReader.ReadToEnd();
                    objReader.Close();

                    // The error body goes only into this message; strResBuffer is left as the
                    // caller passed it.
                    WebServiceStubUtil.OutputDebugString(1, this, "[V2 EXCEPTION] GET URL(" + strURL + ") " + ex.Message + strResBuffer2);
                }
            }
            finally
            {
                // Closing the response in finally releases the connection after both success and
                // WebException, so repeated calls do not tie up the pooled connections.
                if (objResponse != null)
                {
                    objResponse.Close();
                    objResponse = null;
                }

                if (objStream != null)
                {
                    objStream.Close();
                    objStream = null;
                }

                if (cookie != null)
                {
                    cookie = null;
                }
            }

            // Any integer is cast, so a status with no named HTTP_STATUS_CODE member still comes
            // back; wrappers compare only against HTTP_OK.
            return (HTTP_STATUS_CODE)nResult;
        }

        /// <summary>
        /// Fetches many URLs with the same cookie and signing as GET, at most ten at a time, and
        /// returns one combined status. Non-empty success bodies are collected in the order the
        /// requests finish, not in the order of lstURL. The status starts as HTTP_OK, and any
        /// request that does not end in HTTP_OK overwrites it; when several fail, whichever writes
        /// last wins.
        /// </summary>
        public HTTP_STATUS_CODE GET_PARALLEL(List<string> lstURL, ref List<string> lstResBuffer, bool bUser)
        {
            // Checked once for the whole batch. Workers read m_strSession again while building
            // their cookies and signatures, so it should not change while the loop runs.
            if (m_strSession == null || m_strSession.Length == 0)
            {
                return HTTP_STATUS_CODE.NO_SESSION;
            }

            // Shared by all workers and written only under resCodeLock. An empty lstURL leaves it
            // at HTTP_OK.
            int nResCode = (int)HTTP_STATUS_CODE.HTTP_OK;
            // Collects bodies from all workers under resBufferLock and is copied into the caller's
            // list only after every worker has finished.
            List<string> lstParallelResBuffer = new List<string>();

            // Two separate locks let one worker append a body while another records a failed
            // status.
            object resCodeLock = new object();
            object resBufferLock = new object();

            // Caps concurrent requests at ten. Twenty URLs run as at most ten in flight at once;
            // the scheduler decides which start first.
            ParallelOptions options = new ParallelOptions { MaxDegreeOfParallelism = 10 };
            Parallel.ForEach(lstURL, options, (strURL) =>
            {
                int nResult = 0;
                Cookie cookie = null;
                Stream objStream = null;
                HttpWebResponse objResponse = null;
                string strTSM = null;
                // Set only on the success path, so failed requests and requests that threw add
                // nothing to the collected bodies.
                string strResBuffer = "";
                // URL(GET) 호출파트
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
                request.Credentials = CredentialCache.DefaultCredentials;
                request.CookieContainer = new CookieContainer();
                request.Method = "GET";
                request.Timeout = 100000; // 100s
                request.ContentType = "application/json;charset=UTF-8";
                request.Accept = "application/json";

                // SET COOKIE DATE
                cookie = new Cookie(SESSION_NAME, m_strSession);
                request.CookieContainer.Add(request.RequestUri, cookie);

                if (bUser == true)
                {
                    strTSM = "TSM";
                }
                else
                {
                    strTSM = "TSMC";
                }

                // Each worker signs its own request with the current time, so requests that start
                // later in the batch carry later time headers.
                AddAuthorizationHeader(request, strURL, strTSM);

                try
                {
                    // The per-request 100-second timeout applies to each worker on its own; the
                    // whole batch can take longer.
                    objResponse = (HttpWebResponse)request.GetResponse();

                    // Get Stream Data From Returned Object
                    objStream = objResponse.GetResponseStream();

                    // 4. Pass Stream Data To Reader
                    StreamReader objReader = new StreamReader(objStream);

                    // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                    strResBuffer = objReader.ReadToEnd();
                    objReader.Close();

                    nResult = (int)objResponse.StatusCode;
                }
                catch (WebException ex)
                {
                    if (ex != null && ex.Response != null)
                    {
                        nResult = (int)((HttpWebResponse)ex.Response).StatusCode;

                        // Get Stream Data From Returned Object
                        objStream = ((HttpWebResponse)ex.Response).GetResponseStream();

                        // 4. Pass Stream Data To Reader
                        var objReader = new StreamReader(objStream);

                        // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                        var strResBuffer2 = objReader.ReadToEnd();
                        objReader.Close();

                        // The error body goes only into the debug message and never into the
                        // collected results.
                        WebServiceStubUtil.OutputDebugString(1, this, "[V2 EXCEPTION] GET URL(" + strURL + ") " + ex.Message + strResBuffer2);
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine("GET_PARALLEL Exception : " + e.Message);
                }
                finally
                {
                    if (objResponse != null)
                    {
                        objResponse.Close();
                        objResponse = null;
                    }

                    if (objStream != null)
                    {
                        objStream.Close();
                        objStream = null;
                    }

                    if (cookie != null)
                    {
                        cookie = null;
                    }

                    // Empty bodies are dropped, so the list can be shorter than lstURL even when
                    // every status is HTTP_OK.
                    if (strResBuffer != "")
                    {
                        lock (resBufferLock)
                        {
                            lstParallelResBuffer.Add(strResBuffer);
                        }
                    }

                    // Any code other than HTTP_OK, including 0 from an exception, replaces the
                    // shared result. For statuses 200, 404 and 200 the method returns 404.
                    if (nResult != (int)HTTP_STATUS_CODE.HTTP_OK)
                    {
                        lock (resCodeLock)
                        {
                            nResCode = nResult;
                        }
                    }
                }
            });

            // A new list replaces whatever the caller passed, so the caller's list holds only this
            // batch's bodies afterward.
            lstResBuffer = new List<string>();
            lstResBuffer.AddRange(lstParallelResBuffer);
            return (HTTP_STATUS_CODE)nResCode;
        }

        /// <summary>
        /// Posts a login body with no Authorization header and reports lockout data taken from the
        /// error response. On an error status the body is returned in strResBuffer, which lets
        /// POST_SESSION parse an error code from it. The LockTime and MissCount headers, when
        /// present and non-empty, are parsed into lockTime and nLoginFailCount; a non-numeric value
        /// sets 0, and a missing header leaves the caller's value unchanged.
        /// </summary>
        public HTTP_STATUS_CODE POST_LOGIN(string strURL, ref string strResBuffer, byte[] bReqBuffer, bool bUser, ref uint nLoginFailCount, ref uint lockTime)
        {
            int nResult = 0;
            Cookie cookie = null;
            Stream objStream = null;
            HttpWebResponse objResponse = null;

            // Paths containing any of these case-sensitive fragments may be posted without a
            // session. Every other path needs one, just as in GET.
            if (!strURL.Contains("/V1/Session") && !strURL.Contains("/v3/servers") && !strURL.Contains("/V1/report"))
            {
                if (m_strSession == null || m_strSession.Length == 0)
                {
                    return HTTP_STATUS_CODE.NO_SESSION;
                }
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = new CookieContainer();
            request.Method = "POST";
            // A shorter timeout than the other helpers, so a login to a server that does not
            // answer gives up after 15 seconds with status 0.
            request.Timeout = 15000; // 15s
            request.ContentType = "application/json;charset=UTF-8";
            request.Accept = "application/json";

            // Session paths get no cookie and have KeepAlive off, so the login request does not
            // reuse a pooled connection. Other paths carry the current session, which may be empty
            // when the path is one of the exempt fragments.
            if (!strURL.Contains("/V1/Session"))
            {

                // SET COOKIE DATE
                cookie = new Cookie(SESSION_NAME, m_strSession);
                request.CookieContainer.Add(request.RequestUri, cookie);
            }
            else
            {
                request.KeepAlive = false;
            }

            try
            {
                // A null or empty buffer sends no body, and no request stream is opened.
                if (bReqBuffer != null && bReqBuffer.Length > 0)
                {
                    // 1. Get RequestStream From Request Object
                    Stream objPostStream = request.GetRequestStream();

                    // 2. Write bytedata From PostData Object
                    objPostStream.Write(bReqBuffer, 0, bReqBuffer.Length);

                    // 3. Close System.IO.Stream.
                    objPostStream.Close();
                }

                WebServiceStubUtil.OutputDebugString(1, this, "[V2 REQUEST] POST URL(" + strURL + ")");
                // The body must be fully written and its stream closed before GetResponse, or the
                // request is not complete.
                objResponse = (HttpWebResponse)request.GetResponse();

                // Get Stream Data From Returned Object
                objStream = objResponse.GetResponseStream();

                // 4. Pass Stream Data To Reader
                StreamReader objReader = new StreamReader(objStream);

                // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                strResBuffer = objReader.ReadToEnd();
                objReader.Close();

                nResult = (int)objResponse.StatusCode;
            }
            catch (WebException ex)
            {
                // With no HTTP reply nothing below runs, so strResBuffer, lockTime and
                // nLoginFailCount all keep their incoming values and 0 is returned.
                if (ex != null && ex.Response != null)
                {
                    nResult = (int)((HttpWebResponse)ex.Response).StatusCode;

                    // Get Stream Data From Returned Object
                    objStream = ((HttpWebResponse)ex.Response).GetResponseStream();

                    // 4. Pass Stream Data To Reader
                    StreamReader objReader = new StreamReader(objStream);

                    // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                    strResBuffer = objReader.ReadToEnd();
                    objReader.Close();

                    string strLockTime;
                    // Headers.Get returns null when the header is absent, and the null check then
                    // leaves lockTime as it was.
                    strLockTime = ((HttpWebResponse)ex.Response).Headers.Get("LockTime");
                    if (strLockTime != null && strLockTime != "")
                        uint.TryParse(strLockTime, out lockTime);

                    string strMissCount;
                    // Same rule as LockTime: only a present, non-empty value is parsed.
                    strMissCount = ((HttpWebResponse)ex.Response).Headers.Get("MissCount");
                    if(strMissCount != null && strMissCount != "")
                         uint.TryParse(strMissCount, out nLoginFailCount);

                    WebServiceStubUtil.OutputDebugString(1, this, "[V2 EXCEPTION] POST URL(" + strURL + ") " + ex.Message);
                }
            }
            finally
            {
                if (objResponse != null)
                {
                    objResponse.Close();
                    objResponse = null;
                }

                if (objStream != null)
                {
                    objStream.Close();
                    objStream = null;
                }

                if (cookie != null)
                {
                    cookie = null;
                }
            }

            return (HTTP_STATUS_CODE)nResult;
        }

        /// <summary>
        /// Signed POST used by most create and query wrappers. The success path fills strResBuffer;
        /// on an HTTP error only the status comes back, and strResBuffer keeps its incoming value.
        /// The /V1/Session path skips the cookie as in POST_LOGIN but is still signed, with "0"
        /// standing for an empty session.
        /// </summary>
        public HTTP_STATUS_CODE POST(string strURL, ref string strResBuffer, byte[] bReqBuffer, bool bUser)
        {
            string strTSM = null;
            int nResult = 0;
            Cookie cookie = null;
            Stream objStream = null;
            HttpWebResponse objResponse = null;

            // Same exempt fragments as POST_LOGIN. A POST to a /v3/servers path with no session is
            // sent, not refused.
            if (!strURL.Contains("/V1/Session") && !strURL.Contains("/v3/servers") && !strURL.Contains("/V1/report"))
            {
                if (m_strSession == null || m_strSession.Length == 0)
                {
                    return HTTP_STATUS_CODE.NO_SESSION;
                }
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = new CookieContainer();
            request.Method = "POST";
            // Ten seconds covers both writing the body and waiting for the reply, so very large
            // bodies on a slow link can end with status 0.
            request.Timeout = 10000; // 10s
            request.ContentType = "application/json;charset=UTF-8";
            request.Accept = "application/json";

            if (!strURL.Contains("/V1/Session"))
            {

                // SET COOKIE DATE
                cookie = new Cookie(SESSION_NAME, m_strSession);
                request.CookieContainer.Add(request.RequestUri, cookie);
            }
            else
            {
                request.KeepAlive = false;
            }

            if (bUser == true)
            {
                strTSM = "TSM";
            }
            else
            {
                strTSM = "TSMC";
            }

            // Signed after the cookie and KeepAlive choice. The time in the header is taken now,
            // just before the body is written and the request goes out.
            AddAuthorizationHeader(request, strURL, strTSM);

            try
            {
                if (bReqBuffer != null && bReqBuffer.Length > 0)
                {
                    // 1. Get RequestStream From Request Object
                    Stream objPostStream = request.GetRequestStream();

                    // 2. Write bytedata From PostData Object
                    objPostStream.Write(bReqBuffer, 0, bReqBuffer.Length);

                    // 3. Close System.IO.Stream.
                    objPostStream.Close();
                }

                WebServiceStubUtil.OutputDebugString(1, this, "[V2 REQUEST] POST URL(" + strURL + ")");
                objResponse = (HttpWebResponse)request.GetResponse();

                // Get Stream Data From Returned Object
                objStream = objResponse.GetResponseStream();

                // 4. Pass Stream Data To Reader
                StreamReader objReader = new StreamReader(objStream);

                // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                strResBuffer = objReader.ReadToEnd();
                objReader.Close();

                nResult = (int)objResponse.StatusCode;
            }
            catch (WebException ex)
            {
                if (ex != null && ex.Response != null)
                {
                    nResult = (int)((HttpWebResponse)ex.Response).StatusCode;
                    // The error response is closed here because objResponse is still null on this
                    // path, so the finally block would not close it.
                    ex.Response.Close();
                    WebServiceStubUtil.OutputDebugString(1, this, "[V2 EXCEPTION] POST URL(" + strURL + ") " + ex.Message);
                }
            }
            finally
            {
                if (objResponse != null)
                {
                    objResponse.Close();
                    objResponse = null;
                }

                if (objStream != null)
                {
                    objStream.Close();
                    objStream = null;
                }

                if (cookie != null)
                {
                    cookie = null;
                }
            }

            return (HTTP_STATUS_CODE)nResult;
        }

        /// <summary>
        /// Works like POST but adds no x-ssm-date or Authorization header. It also adds
        /// /v3/components to the paths that need no session. The component status report and the
        /// component registration wrappers use it, so those calls do not depend on m_strLoginPW.
        /// </summary>
        public HTTP_STATUS_CODE POST_WITHOUT_AUTOHRIZATION(string strURL, ref string strResBuffer, byte[] bReqBuffer, bool bUser)
        {
            int nResult = 0;
            Cookie cookie = null;
            Stream objStream = null;
            HttpWebResponse objResponse = null;

            // One fragment longer than the list in POST, so a POST to the top-level components
            // path is sent even before any login.
            if (!strURL.Contains("/V1/Session") && !strURL.Contains("/v3/servers") && !strURL.Contains("/v3/components") && !strURL.Contains("/V1/report"))
            {
                if (m_strSession == null || m_strSession.Length == 0)
                {
                    return HTTP_STATUS_CODE.NO_SESSION;
                }
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = new CookieContainer();
            request.Method = "POST";
            request.Timeout = 10000; // 10s
            request.ContentType = "application/json;charset=UTF-8";
            request.Accept = "application/json";

            // A non-session path still gets the cookie, even when the session is empty because the
            // path is exempt.
            if (!strURL.Contains("/V1/Session"))
            {

                // SET COOKIE DATE
                cookie = new Cookie(SESSION_NAME, m_strSession);
                request.CookieContainer.Add(request.RequestUri, cookie);
            }
            else
            {
                request.KeepAlive = false;
            }

            try
            {
                if (bReqBuffer != null && bReqBuffer.Length > 0)
                {
                    // 1. Get RequestStream From Request Object
                    Stream objPostStream = request.GetRequestStream();

                    // 2. Write bytedata From PostData Object
                    objPostStream.Write(bReqBuffer, 0, bReqBuffer.Length);

                    // 3. Close System.IO.Stream.
                    objPostStream.Close();
                }

                WebServiceStubUtil.OutputDebugString(1, this, "[V2 REQUEST] POST URL(" + strURL + ")");
                objResponse = (HttpWebResponse)request.GetResponse();

                // Get Stream Data From Returned Object
                objStream = objResponse.GetResponseStream();

                // 4. Pass Stream Data To Reader
                StreamReader objReader = new StreamReader(objStream);

                // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                strResBuffer = objReader.ReadToEnd();
                objReader.Close();

                nResult = (int)objResponse.StatusCode;
            }
            catch (WebException ex)
            {
                if (ex != null && ex.Response != null)
                {
                    nResult = (int)((HttpWebResponse)ex.Response).StatusCode;
                    // Closed here for the same reason as in POST: objResponse is null on this path
                    // and finally would not reach this response.
                    ex.Response.Close();
                    WebServiceStubUtil.OutputDebugString(1, this, "[V2 EXCEPTION] POST URL(" + strURL + ") " + ex.Message);
                }
            }
            finally
            {
                if (objResponse != null)
                {
                    objResponse.Close();
                    objResponse = null;
                }

                if (objStream != null)
                {
                    objStream.Close();
                    objStream = null;
                }

                if (cookie != null)
                {
                    cookie = null;
                }
            }

            return (HTTP_STATUS_CODE)nResult;
        }


        /// <summary>
        /// Signed PUT with a 60-second timeout. A session is required for every path, because there
        /// is no exempt list here. Body handling matches POST, and on an HTTP error only the status
        /// is returned.
        /// </summary>
        public HTTP_STATUS_CODE PUT(string strURL, ref string strResBuffer, byte[] bReqBuffer, bool bUser)
        {
            string strTSM = null;
            int nResult = 0;
            Cookie cookie = null;
            Stream objStream = null;
            HttpWebResponse objResponse = null;

            // No exempt fragments, so PUT_SESSION and every other PUT wrapper return NO_SESSION
            // before login.
            if (m_strSession == null || m_strSession.Length == 0)
            {
                return HTTP_STATUS_CODE.NO_SESSION;
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = new CookieContainer();
            request.Method = "PUT";
            request.Timeout = 60000; // 60s
            request.ContentType = "application/json;charset=UTF-8";
            request.Accept = "application/json";

            // SET COOKIE DATE
            cookie = new Cookie(SESSION_NAME, m_strSession);
            request.CookieContainer.Add(request.RequestUri, cookie);

            if (bUser == true)
            {
                strTSM = "TSM";
            }
            else
            {
                strTSM = "TSMC";
            }

            AddAuthorizationHeader(request, strURL, strTSM);

            try
            {
                if (bReqBuffer != null && bReqBuffer.Length > 0)
                {
                    // 1. Get RequestStream From Request Object
                    Stream objPostStream = request.GetRequestStream();

                    // 2. Write bytedata From PostData Object
                    objPostStream.Write(bReqBuffer, 0, bReqBuffer.Length);

                    // 3. Close System.IO.Stream.
                    objPostStream.Close();
                }

                WebServiceStubUtil.OutputDebugString(1, this, "[V2 REQUEST] PUT URL(" + strURL + ")");
                objResponse = (HttpWebResponse)request.GetResponse();

                // Get Stream Data From Returned Object
                objStream = objResponse.GetResponseStream();

                // 4. Pass Stream Data To Reader
                StreamReader objReader = new StreamReader(objStream);

                // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                strResBuffer = objReader.ReadToEnd();
                objReader.Close();

                nResult = (int)objResponse.StatusCode;
            }
            catch (WebException ex)
            {
                if (ex != null && ex.Response != null)
                {
                    nResult = (int)((HttpWebResponse)ex.Response).StatusCode;
                    // Closed here because objResponse was never set on this path, so finally would
                    // not release it.
                    ex.Response.Close();
                    WebServiceStubUtil.OutputDebugString(1, this, "[V2 EXCEPTION] PUT URL(" + strURL + ") " + ex.Message);
                }
            }
            finally
            {
                if (objResponse != null)
                {
                    objResponse.Close();
                    objResponse = null;
                }

                if (objStream != null)
                {
                    objStream.Close();
                    objStream = null;
                }

                if (cookie != null)
                {
                    cookie = null;
                }
            }

            return (HTTP_STATUS_CODE)nResult;
        }

        /// <summary>
        /// Signed PATCH with a 10-second timeout. Unlike PUT, an HTTP error body is read into
        /// strResBuffer, so a caller that keeps the buffer can show the server's message; the PATCH
        /// wrappers in this class discard it.
        /// </summary>
        public HTTP_STATUS_CODE PATCH(string strURL, ref string strResBuffer, byte[] bReqBuffer, bool bUser)
        {
            string strTSM = null;
            int nResult = 0;
            Cookie cookie = null;
            Stream objStream = null;
            HttpWebResponse objResponse = null;

            if (m_strSession == null || m_strSession.Length == 0)
            {
                return HTTP_STATUS_CODE.NO_SESSION;
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = new CookieContainer();
            request.Method = "PATCH";
            request.Timeout = 10000; // 10s
            request.ContentType = "application/json;charset=UTF-8";
            request.Accept = "application/json";

            // SET COOKIE DATE
            cookie = new Cookie(SESSION_NAME, m_strSession);
            request.CookieContainer.Add(request.RequestUri, cookie);

            if (bUser == true)
            {
                strTSM = "TSM";
            }
            else
            {
                strTSM = "TSMC";
            }

            AddAuthorizationHeader(request, strURL, strTSM);

            try
            {
                if (bReqBuffer != null && bReqBuffer.Length > 0)
                {
                    // 1. Get RequestStream From Request Object
                    Stream objPostStream = request.GetRequestStream();

                    // 2. Write bytedata From PostData Object
                    objPostStream.Write(bReqBuffer, 0, bReqBuffer.Length);

                    // 3. Close System.IO.Stream.
                    objPostStream.Close();
                }

                WebServiceStubUtil.OutputDebugString(1, this, "[V2 REQUEST] PATCH URL(" + strURL + ")");
                objResponse = (HttpWebResponse)request.GetResponse();

                // Get Stream Data From Returned Object
                objStream = objResponse.GetResponseStream();

                // 4. Pass Stream Data To Reader
                StreamReader objReader = new StreamReader(objStream);

                // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                strResBuffer = objReader.ReadToEnd();
                objReader.Close();

                nResult = (int)objResponse.StatusCode;
            }
            catch (WebException ex)
            {
                if (ex != null && ex.Response != null)
                {
                    // The error stream is read directly from ex.Response, and closing the reader
                    // closes the stream it wraps.
                    StreamReader objReader2 = new StreamReader(ex.Response.GetResponseStream());
                    strResBuffer = objReader2.ReadToEnd();
                    objReader2.Close();

                    // The status is read after the body, but from the same response object, so the
                    // order does not change the value.
                    nResult = (int)((HttpWebResponse)ex.Response).StatusCode;
                    WebServiceStubUtil.OutputDebugString(1, this, "[V2 EXCEPTION] PATCH URL(" + strURL + ") " + ex.Message);
                }
            }
            finally
            {
                if (objResponse != null)
                {
                    objResponse.Close();
                    objResponse = null;
                }

                if (objStream != null)
                {
                    objStream.Close();
                    objStream = null;
                }

                if (cookie != null)
                {
                    cookie = null;
                }
            }

            return (HTTP_STATUS_CODE)nResult;
        }

        /// <summary>
        /// Signed DELETE with no body. Only the status is returned and the response text is not
        /// read. A successful call on a path containing /V1/Session also clears m_strSession, so
        /// later calls return NO_SESSION until a new login.
        /// </summary>
        public HTTP_STATUS_CODE DELETE(string strURL, bool bUser)
        {
            string strTSM = null;
            int nResult = 0;
            Cookie cookie = null;
            Stream objStream = null;
            HttpWebResponse objResponse = null;

            if (m_strSession == null || m_strSession.Length == 0)
            {
                return HTTP_STATUS_CODE.NO_SESSION;
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = new CookieContainer();
            request.Method = "DELETE";
            request.Timeout = 60000; // 60s
            request.ContentType = "application/json;charset=UTF-8";
            request.Accept = "application/json";

            // SET COOKIE DATE
            cookie = new Cookie(SESSION_NAME, m_strSession);
            request.CookieContainer.Add(request.RequestUri, cookie);

            if (bUser == true)
            {
                strTSM = "TSM";
            }
            else
            {
                strTSM = "TSMC";
            }

            AddAuthorizationHeader(request, strURL, strTSM);

            try
            {
                WebServiceStubUtil.OutputDebugString(1, this, "[V2 REQUEST] DELETE URL(" + strURL + ")");
                objResponse = (HttpWebResponse)request.GetResponse();

                // Get Stream Data From Returned Object
                objStream = objResponse.GetResponseStream();
                nResult = (int)objResponse.StatusCode;

                // The local session is cleared only when the server answers HTTP_OK to a session
                // path. On any other status the old session stays usable for retries.
                if ((nResult == (int)HTTP_STATUS_CODE.HTTP_OK) && strURL.Contains("/V1/Session"))
                {
                    m_strSession = "";
                }
            }
            catch (WebException ex)
            {
                if (ex != null && ex.Response != null)
                {
                    nResult = (int)((HttpWebResponse)ex.Response).StatusCode;
                    // Closed here because objResponse stays null on the error path and finally
                    // would not release it.
                    ex.Response.Close();
                    WebServiceStubUtil.OutputDebugString(1, this, "[V2 EXCEPTION] DELETE URL(" + strURL + ") " + ex.Message);
                }
            }
            finally
            {
                if (objResponse != null)
                {
                    objResponse.Close();
                    objResponse = null;
                }

                if (objStream != null)
                {
                    objStream.Close();
                    objStream = null;
                }

                if (cookie != null)
                {
                    cookie = null;
                }
            }

            return (HTTP_STATUS_CODE)nResult;
        }

        /// <summary>
        /// Signed DELETE that can carry a JSON body; the assignment and user group layout removal
        /// wrappers use it. Its session rules and cookie handling follow POST. Unlike the bodiless
        /// DELETE, it reads the success body into strResBuffer and never clears m_strSession, even
        /// on a session path.
        /// </summary>
        public HTTP_STATUS_CODE DELETE(string strURL, ref string strResBuffer, byte[] bReqBuffer, bool bUser)
        {
            string strTSM = null;
            int nResult = 0;
            Cookie cookie = null;
            Stream objStream = null;
            HttpWebResponse objResponse = null;

            // Same exempt fragments as POST, so some removals can be sent without a session.
            if (!strURL.Contains("/V1/Session") && !strURL.Contains("/v3/servers") && !strURL.Contains("/V1/report"))
            {
                if (m_strSession == null || m_strSession.Length == 0)
                {
                    return HTTP_STATUS_CODE.NO_SESSION;
                }
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = new CookieContainer();
            request.Method = "DELETE";
            request.Timeout = 60000; // 60s
            request.ContentType = "application/json;charset=UTF-8";
            request.Accept = "application/json";

            if (!strURL.Contains("/V1/Session"))
            {

                // SET COOKIE DATE
                cookie = new Cookie(SESSION_NAME, m_strSession);
                request.CookieContainer.Add(request.RequestUri, cookie);
            }
            else
            {
                request.KeepAlive = false;
            }

            if (bUser == true)
            {
                strTSM = "TSM";
            }
            else
            {
                strTSM = "TSMC";
            }

            AddAuthorizationHeader(request, strURL, strTSM);

            try
            {
                // The body is written before GetResponse, because a DELETE with content has to
                // send it as part of the request.
                if (bReqBuffer != null && bReqBuffer.Length > 0)
                {
                    // 1. Get RequestStream From Request Object
                    Stream objPostStream = request.GetRequestStream();

                    // 2. Write bytedata From PostData Object
                    objPostStream.Write(bReqBuffer, 0, bReqBuffer.Length);

                    // 3. Close System.IO.Stream.
                    objPostStream.Close();
                }

                WebServiceStubUtil.OutputDebugString(1, this, "[V2 REQUEST] DELETE URL(" + strURL + ")");
                objResponse = (HttpWebResponse)request.GetResponse();

                // The status is stored before the body is read, so strResBuffer is the only value
                // that depends on reading the stream.
                nResult = (int)objResponse.StatusCode;

                // Get Stream Data From Returned Object
                objStream = objResponse.GetResponseStream();

                // 4. Pass Stream Data To Reader
                StreamReader objReader = new StreamReader(objStream);

                // 5. Read Stream Content Into String. “strData” Contains The HTML Source
                strResBuffer = objReader.ReadToEnd();
                objReader.Close();
            }
            catch (WebException ex)
            {
                if (ex != null && ex.Response != null)
                {
                    nResult = (int)((HttpWebResponse)ex.Response).StatusCode;
                    ex.Response.Close();
                    WebServiceStubUtil.OutputDebugString(1, this, "[V2 EXCEPTION] DELETE URL(" + strURL + ") " + ex.Message);
                }
            }
            finally
            {
                if (objResponse != null)
                {
                    objResponse.Close();
                    objResponse = null;
                }

                if (objStream != null)
                {
                    objStream.Close();
                    objStream = null;
                }

                if (cookie != null)
                {
                    cookie = null;
                }
            }

            return (HTTP_STATUS_CODE)nResult;
        }


        /// <summary>
        /// Adds the two headers the signing scheme needs: x-ssm-date with the current Unix time in
        /// seconds, and Authorization from GenerateHttpAuthorization. The signed text begins at the
        /// first "/" at or after index 8, which skips the "//" of the scheme and the first host
        /// character. For the scheme, host, ":" and port followed by /V1/Domain, the signed text is
        /// "/V1/Domain". Query strings stay part of the signed text.
        /// </summary>
        private void AddAuthorizationHeader(HttpWebRequest request, string strURL, string strTSM)
        {
            DateTime dtNow = DateTime.Now;

            // One string feeds both the header and the signed message, so the two cannot differ by
            // a second.
            string strTime = string.Format("{0}", ConvertDateTimeToTimeT(dtNow.ToUniversalTime()));
            request.Headers.Add("x-ssm-date", strTime);
            // Requires a "/" after the host; the wrappers build every URL with a path after the
            // port.
            request.Headers.Add("Authorization", GenerateHttpAuthorization(strTSM, strURL.Substring(strURL.IndexOf('/', 8), strURL.Length - strURL.IndexOf('/', 8)), strTime));
        }
        #endregion 생성자 & RESTful 함수

        #region 내부 유틸함수
        /// <summary>
        /// Returns whole seconds since the Unix epoch, truncated toward zero. A UTC input uses the
        /// span from the epoch directly: one day and twelve hours after it gives 129600. A local or
        /// unspecified input is first shifted by the local zone's offset at that moment. The result
        /// passes through int before widening to long.
        /// </summary>
        private long ConvertDateTimeToTimeT(DateTime dt)
        {
            TimeSpan span = dt.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            // AddAuthorizationHeader passes the result of ToUniversalTime, whose Kind is Utc, so
            // that caller takes this branch.
            if (dt.Kind == DateTimeKind.Utc)
            {
                return (int)(span.Ticks / TimeSpan.TicksPerSecond);
            }
            else
            {
                // On a zone nine hours ahead of UTC, nine hours of ticks are subtracted, so 09:00
                // local lands on the same second as 00:00 UTC.
                TimeSpan offsetFromUTC = TimeZone.CurrentTimeZone.GetUtcOffset(dt);
                return (int)((span.Ticks - offsetFromUTC.Ticks) / TimeSpan.TicksPerSecond);
            }
        }

        /// <summary>
        /// Returns strTSM, a space and the Base64 of "session:hex", where hex is the lowercase
        /// HMAC-SHA256 of "path:time" keyed with the UTF-8 bytes of m_strLoginPW. The digest is 32
        /// bytes, which gives 64 hex characters. With session "S" the encoded text is 66 bytes and
        /// 88 Base64 characters. The session is read at call time, so a login that changes
        /// m_strSession affects the next signature.
        /// </summary>
        private string GenerateHttpAuthorization(string strTSM, string strURL, string strTime)
        {
            string strSession = m_strSession;
            // An empty session is signed as "0", so the login and other sessionless posts still
            // produce a complete header.
            if (strSession == "")
                strSession = "0";
            //  평문
            UTF8Encoding encoding = new UTF8Encoding();
            // The message joins the path and the time with ":", for example "/V1/Domain:129600".
            byte[] msg = encoding.GetBytes(strURL + ":" + strTime);
            //  password
            byte[] key = encoding.GetBytes(m_strLoginPW);
            HMACSHA256 myhmacsha256 = new HMACSHA256(key);


            myhmacsha256.ComputeHash(msg);
            // The capacity of twice the hash length fits the two hex digits per byte exactly, 64
            // characters.
            StringBuilder strB = new StringBuilder(myhmacsha256.Hash.Length * 2);

            foreach (byte b2 in myhmacsha256.Hash)
            {
                // "x2" writes two lowercase digits per byte, so byte 10 becomes "0a" and byte 255
                // becomes "ff".
                strB.AppendFormat("{0:x2}", b2);
            }
            myhmacsha256.Dispose();

            // The hex digest is joined with the session before encoding, so the session travels
            // inside the header as well as in the cookie.
            return strTSM + " " + Convert.ToBase64String(Encoding.UTF8.GetBytes(strSession + ":" + strB.ToString()));

        }
        #endregion 내부 유틸함수

        #region WEBSERVICE 함수

        // ComponentStatus start
        public HTTP_STATUS_CODE POST_COMPONENT_STATUS(ComponentStatusStubModel component, ref RegisterResStubModel registerRes)
        {
            // Reports a component's status through the unsigned helper. Because the path contains
            // /V1/report, it runs without a session. registerRes is replaced only on HTTP_OK.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/report/component/status";
            string strResBuffer = "";
            // Default serializer settings, so null members go out as JSON null, unlike the
            // wrappers that pass DefaultValueHandling.Ignore.
            var jsonData = JsonConvert.SerializeObject(component);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST_WITHOUT_AUTOHRIZATION(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            
            return resutlt;
        }
        // ComponentStatus End

        // Session Start
        public HTTP_STATUS_CODE POST_SESSION(bool force, string id, string pwd, string strIpAddress, int strServiceType, string version, ref uint nLogInFailCnt, ref uint lockTime, ref string response)
        {
            // Logs in with the given credentials and returns HTTP_OK or a code taken from the
            // error body. On success it stores the returned SessionId, keeps pwd as LOGIN_PW so
            // later requests are signed with it, and keeps id as LOGIN_ID. On failure it looks for
            // a dash-separated code in the body, for example "X-1234", and returns the last part,
            // 1234, as the status. response receives the raw body, or an empty string when none
            // was read.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strResBuffer = "";

            string strURL = null;
            // Both paths contain /V1/Session, so POST_LOGIN neither checks nor sends a session for
            // either, and the forced variant can run while no session is held.
            if(force)
                strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Session/ForcedDisconnect";
            else
                strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Session";

            var loginReq = new LoginRequestStubModel();
            loginReq.id = id;
            // Only the form produced by EncryptPassword travels in the request; the plain pwd is
            // kept locally as the signing key.
            loginReq.password = EncryptPassword(pwd);
            loginReq.ip = strIpAddress;
            loginReq.service = strServiceType;
            loginReq.clientVersion = version;

            var jsonData = JsonConvert.SerializeObject(loginReq);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            // POST_LOGIN, not POST, so this login carries no Authorization header and reports
            // lockout counters through the two ref values.
            resutlt = POST_LOGIN(strURL, ref strResBuffer, bReqBuffer, m_bUser, ref nLogInFailCnt, ref lockTime);
            LoginResponseStubModel loginRes = null;
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                WebServiceStubUtil.OutputDebugString(1, this, "** Login OK - Rescode(" + resutlt + ")");
                loginRes = JsonConvert.DeserializeObject<LoginResponseStubModel>(strResBuffer);
                // From here the session checks in the verb helpers pass, and the cookie and
                // signature carry the new session.
                m_strSession = loginRes.SessionId;
                LOGIN_PW = pwd;
                LOGIN_ID = id;
            }
            else
            {
                WebServiceStubUtil.OutputDebugString(1, this, "** Login Error - Rescode(" + resutlt + ") POST_LOGIN Response (" + strResBuffer + ")");
                // On an error POST_LOGIN fills strResBuffer with the error body. A body that
                // deserializes to null, or a model without a code, falls to the HTTP_UNAUTHORIZED
                // branch below.
                var tSMResponseStubModel = JsonConvert.DeserializeObject<TsmResponseStubModel>(strResBuffer);
                string[] diffCode = (tSMResponseStubModel != null && tSMResponseStubModel.code != null) ? tSMResponseStubModel.code.Split('-') : null;
                if (diffCode != null && diffCode.Length > 0)
                {
                    var outCode = 0;
                    // Only the last dash-separated part is used. If it is not a number, outCode
                    // stays 0 and the method returns status 0.
                    int.TryParse(diffCode[diffCode.Length - 1], out outCode);
                    resutlt = (HTTP_STATUS_CODE)outCode;
                }
                else
                {
                    WebServiceStubUtil.OutputDebugString(1, this, "** POST_SESSION Response parsing fail");
                    // Without a parsable error code, the failure is reported as HTTP_UNAUTHORIZED
                    // whatever the original status was, including 0 from a timeout.
                    resutlt = HTTP_STATUS_CODE.HTTP_UNAUTHORIZED;
                }
            }

            response=strResBuffer;
            return resutlt;
        }

        public uint GET_LOGIN_RESULT(string jsonData, ref string logInUserUID, ref string logInUserGroupUID,  ref string logInSiteUID,
                        ref uint passwordChangePeriod, ref string sessionID, ref uint licenseStatus, ref uint licenseFeatureID, ref uint licenseCap)
        {
            // Unpacks a login response body, such as the response string from the credential
            // POST_SESSION overload, into separate ref values and returns 0. PasswordChangePeriod
            // and LicenseFeatureID are cast to uint. LicenseCap is text and is parsed, so a value
            // that is not a number becomes 0.
            var loginRes = JsonConvert.DeserializeObject<LoginResponseStubModel>(jsonData);
            logInUserUID = loginRes.UID;
            logInUserGroupUID = loginRes.UserGroupUID;
            passwordChangePeriod = (uint)loginRes.PasswordChangePeriod;
            sessionID = loginRes.SessionId;
            licenseFeatureID = (uint)loginRes.LicenseFeatureID;
            uint.TryParse(loginRes.LicenseCap, out licenseCap);

            return 0;
        }

        public HTTP_STATUS_CODE POST_SESSION(ref LoginResponseStubModel loginRes)
        {
            // Logs in with the credentials stored by the constructor, sending the loopback address
            // and a fixed client version string, and stores the returned session. It goes through
            // POST, so the login itself is signed with the stored password and "0" for the empty
            // session. Errors come back as the raw status, with no parsing of the body.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strResBuffer = "";
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Session";

            var loginReq = new LoginRequestStubModel();
            loginReq.id = m_strLoginID;
            loginReq.password = EncryptPassword(m_strLoginPW);
            loginReq.ip = "127.0.0.1";

            if (m_bUser == true)
            {
                loginReq.service = 3;           // SERVICE_CLIENT_AGENT 
            }
            else
            {
                loginReq.service = 5;           // SERVICE_CLIENT_ADMIN
            }
            loginReq.clientVersion = "v1.3.0";

            var jsonData = JsonConvert.SerializeObject(loginReq);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            // POST sends the /V1/Session path without a cookie and with KeepAlive off, as
            // POST_LOGIN does.
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                loginRes = JsonConvert.DeserializeObject<LoginResponseStubModel>(strResBuffer);
                m_strSession = loginRes.SessionId;
            }

            return resutlt;
        }
        // Session End

        public HTTP_STATUS_CODE PUT_SESSION()
        {
            // Sends an empty PUT to the session path with the current session and returns only the
            // status. PUT has no exempt paths, so this returns NO_SESSION when no login has
            // happened.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Session";
            string strResBuffer = "";
            resutlt = this.PUT(strURL, ref strResBuffer, null, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_COMPONENT(Guid uid, ref ComponentStubModel component)
        {
            // Fetches one component by GUID. component is replaced only on HTTP_OK; on failure it
            // keeps what the caller passed.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components/" + uid.ToString();
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                // m_JsonSettings lets members missing from the reply keep whatever value the model
                // gives them.
                component = JsonConvert.DeserializeObject<ComponentStubModel>(strResBuffer, m_JsonSettings);
            }
            
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SERVER(string strUuid, ref ComponentStubModel component)
        {
            // strUuid is placed in the path as given, with no parsing or check of its format.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers/" + strUuid;
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                component = JsonConvert.DeserializeObject<ComponentStubModel>(strResBuffer, m_JsonSettings);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_COMPONENT_LIST(string component_type, Guid parent, Guid usergroup, long page, long page_count, ref ComponentListStubModel componentList)
        {
            // Lists components of one type under a parent. A page of 0 means no paging, and page
            // and page_count are then left out. Page 2 with page_count 50 ends the query with
            // "&page=2&page_count=50".
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components?component_type=" + component_type;
            strURL += "&" + "parent=" + parent.ToString();
            if (page != 0)
            {
                strURL += "&" + "page=" + page;
                strURL += "&" + "page_count=" + page_count;
            }

            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                // Read with default settings, so a JSON null in the reply is set on the model
                // rather than skipped.
                componentList = JsonConvert.DeserializeObject<ComponentListStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE POST_COMPONENT(ComponentStubModel component, ref RegisterResStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Creates a component under its parent server by putting component.parentGuid in the
            // path. DefaultValueHandling.Ignore omits members equal to their type's default, such
            // as 0, false or null, so only set values are sent.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers/" + component.parentGuid + "/components";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(component, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_COMPONENT_WITHOUT_SERVER(ComponentStubModel component, ref RegisterResStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Posts to the top-level components path through the unsigned helper, which exempts
            // that path from the session check.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(component, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST_WITHOUT_AUTOHRIZATION(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        // 230409 : Add Decoder Server ws
        public HTTP_STATUS_CODE POST_DECODER_SERVER(ComponentStubModel component, ref RegisterResStubModel registerRes)
        {
            // Same URL and body as POST_COMPONENT, but sent through the unsigned helper. The
            // /v3/servers fragment in the path lets it run without a session.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers/" + component.parentGuid + "/components";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(component, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST_WITHOUT_AUTOHRIZATION(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_COMPONENT(Guid uid, ComponentStubModel component)
        {
            // Replaces a component using default serializer settings, so null and zero members are
            // sent too.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components/" + uid.ToString();
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(component);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_COMPONENT_MAPPING(Guid serverUuid, Guid componentUuid)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The body is a JSON array holding the single component GUID as a string.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers/" + serverUuid.ToString() + "/components-mapping";
            List<String> targetGuid = new List<string>();
            targetGuid.Add(componentUuid.ToString());
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(targetGuid);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE PATCH_COMPONENT(Guid uid, ComponentStubModel component)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components/" + uid.ToString();
            string strResBuffer = "";
            // Only nulls are dropped, so zero and false values are still sent, unlike the
            // DefaultValueHandling.Ignore used by POST_COMPONENT.
            var jsonData = JsonConvert.SerializeObject(component, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PATCH(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_COMPONENT(Guid uid, bool depth = false)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Uses the bodiless DELETE, so only the status returns.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components/" + uid.ToString();
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_COMPONENT_DDNS(Guid uid, string ddns_type, DDNSStubModel ddns, ref DDNSStubModel response)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // ddns_type goes into the query. Only the value "request" makes the reply be read into
            // response; any other type returns just the status and leaves response unchanged.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + uid.ToString() + "?ddns_type=" + ddns_type;
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(ddns);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                if (ddns_type == "request")
                {
                    response = JsonConvert.DeserializeObject<DDNSStubModel>(strResBuffer);
                }
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SERVER_LIST(long serverType, ref List<ComponentStubModel> serverList)
        { 
            // Lists every server, then fetches full details only for servers whose type equals
            // serverType. The details come in sequential batches of up to 200 GUIDs and are
            // appended to serverList.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers?type=all";
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            List<ComponentStubModel> _deviceList = null;
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                // The first listing is read with default settings; only type and guid of each
                // entry are used afterward.
                _deviceList = JsonConvert.DeserializeObject<List<ComponentStubModel>>(strResBuffer);
            }

            if(_deviceList != null)
            {
                if (_deviceList.Count > 0)
                {
                    strResBuffer = "";
                    int ix = 0;
                    strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers?GuidList=";
                    // Walks every server but queues only the matching ones, and sends a request
                    // when 200 are queued or the walk reaches the last server. With 450 matches
                    // this gives requests for 200, 200 and 50 GUIDs. If the last server does not
                    // match, the GUIDs still queued are sent at that point.
                    for (int i = 0; i < _deviceList.Count; i++)
                    {
                        if(_deviceList[i].type == serverType)
                        {
                            strURL += _deviceList[i].guid;
                            strURL += ",";
                            ix++;
                        }

                        // ix != 0 prevents a request with an empty GUID list when the last server
                        // does not match and nothing is queued.
                        if (ix != 0 && (ix == 200 || i == (_deviceList.Count - 1)))
                        {
                            // Drops the trailing comma left by the append step, so "a,b," becomes
                            // "a,b".
                            strURL = strURL.Substring(0, strURL.Length - 1);

                            // Each batch's status replaces the earlier one, so the method returns
                            // the last batch's status. An earlier failed batch shows only as
                            // missing entries.
                            resutlt = GET(strURL, ref strResBuffer, m_bUser);
                            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
                            {
                                // serverList must be non-null, because results are appended to it
                                // and not assigned.
                                serverList.AddRange(JsonConvert.DeserializeObject<List<ComponentStubModel>>(strResBuffer, m_JsonSettings));
                            }

                            // Resetting the URL and the counter starts the next batch from an
                            // empty GUID list.
                            strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers?GuidList=";
                            ix = 0;
                        }
                    }
                }
            }
            // With no matching server no batch is sent, and the first listing's status is
            // returned.
            return resutlt;
        }

        //listallserver
        public HTTP_STATUS_CODE GET_SERVER_LIST(ref List<ComponentStubModel> serverList)
        {
            // Same two-phase listing without the type filter, so every server's details are
            // fetched in sequential batches of up to 200.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers?type=all";
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            List<ComponentStubModel> _deviceList = null;
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                _deviceList = JsonConvert.DeserializeObject<List<ComponentStubModel>>(strResBuffer);
            }

            if (_deviceList != null)
            {
                if (_deviceList.Count > 0)
                {
                    strResBuffer = "";
                    int ix = 0;
                    strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers?GuidList=";
                    for (int i = 0; i < _deviceList.Count; i++)
                    {
                        strURL += _deviceList[i].guid;
                        strURL += ",";
                        ix++;
                        
                        // ix is at least 1 whenever this check runs, so no guard against an empty
                        // batch is needed here.
                        if (ix == 200 || i == (_deviceList.Count - 1))
                        {
                            strURL = strURL.Substring(0, strURL.Length - 1);

                            // As in the filtered overload, the returned status is that of the last
                            // batch sent.
                            resutlt = GET(strURL, ref strResBuffer, m_bUser);
                            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
                            {
                                serverList.AddRange(JsonConvert.DeserializeObject<List<ComponentStubModel>>(strResBuffer, m_JsonSettings));
                            }

                            strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers?GuidList=";
                            ix = 0;
                        }
                    }
                }
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_COMPONENTV2_LIST(string strServerUuid, ref List<ComponentStubModel> componentList)
        {
            // Lists a server's components, then fetches their full details from the components
            // path in sequential batches of up to 200 GUIDs and appends them to componentList.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers/" + strServerUuid + "/components";
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            List<ComponentStubModel> _serverList = null;
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                _serverList = JsonConvert.DeserializeObject<List<ComponentStubModel>>(strResBuffer);
            }

            if (_serverList != null)
            {
                if (_serverList.Count > 0)
                {
                    strResBuffer = "";
                    int ix = 0;
                    strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components?GuidList=";
                    for (int i = 0; i < _serverList.Count; i++)
                    {
                        strURL += _serverList[i].guid;
                        strURL += ",";
                        ix++;

                        if (ix == 200 || i == (_serverList.Count - 1))
                        {
                            strURL = strURL.Substring(0, strURL.Length - 1);
                            // Each batch overwrites resutlt, so the last batch's status is
                            // returned.
                            resutlt = GET(strURL, ref strResBuffer, m_bUser);
                            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
                            {
                                componentList.AddRange(JsonConvert.DeserializeObject<List<ComponentStubModel>>(strResBuffer, m_JsonSettings));
                            }

                            strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components?GuidList=";
                            ix = 0;
                        }
                    }
                }
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_COMPONENT_GUID_LIST(List<Guid> lstComponentGuid, ref List<ComponentStubModel> componentList)
        {
            // Splits the GUIDs into URLs of at most 128 each and fetches them at once through
            // GET_PARALLEL. 300 GUIDs give URLs with 128, 128 and 44. An empty list builds no URL
            // and returns HTTP_OK with nothing added, as long as a session exists.
            var resutlt = (HTTP_STATUS_CODE)0;

            List<string> lstResBuffer = new List<string>();
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components?GuidList=";
            int idx = 0;

            List<string> lstURL = new List<string>();
            for (int i = 0; i < lstComponentGuid.Count; i++)
            {
                strURL += lstComponentGuid[i];
                strURL += ",";
                ++idx;

                // 128 per URL here, against 200 in the sequential listings; each URL is a separate
                // parallel request.
                if (idx == 128 || i == (lstComponentGuid.Count - 1))
                {
                    strURL = strURL.Substring(0, strURL.Length - 1);

                    lstURL.Add(strURL);

                    strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components?GuidList=";
                    idx = 0;
                }
            }

            // Results are appended only when every URL succeeded. One failed batch leaves
            // componentList as it was, even though the other batches were fetched.
            resutlt = GET_PARALLEL(lstURL, ref lstResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                foreach (string strResBuffer in lstResBuffer)
                {
                    // Bodies arrive in completion order, so the component order does not follow
                    // the order of the GUIDs.
                    componentList.AddRange(JsonConvert.DeserializeObject<List<ComponentStubModel>>(strResBuffer, m_JsonSettings));
                }                
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_CHANNELV2_LIST(string strComponentUuid, ref List<ChannelStubModel> channelList)
        {
            // Lists a component's channels, then fetches their full details from the channels path
            // in sequential batches of up to 200 and appends them to channelList.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components/" + strComponentUuid + "/channels";
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            List<ChannelStubModel> _channelList = null;
            // The summary listing is read with nulls ignored; only each entry's guid is used
            // afterward.
            var jsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                _channelList = JsonConvert.DeserializeObject<List<ChannelStubModel>>(strResBuffer, jsonSettings);
            }

            if (_channelList != null)
            {
                if (_channelList.Count > 0)
                {
                    strResBuffer = "";
                    int ix = 0;
                    strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channels?GuidList=";
                    for (int i = 0; i < _channelList.Count; i++)
                    {
                        strURL += _channelList[i].guid;
                        strURL += ",";
                        ix++;

                        if (ix == 200 || i == (_channelList.Count - 1))
                        {
                            strURL = strURL.Substring(0, strURL.Length - 1);
                            // The last batch's status becomes the return value.
                            resutlt = GET(strURL, ref strResBuffer, m_bUser);
                            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
                            {
                                channelList.AddRange(JsonConvert.DeserializeObject<List<ChannelStubModel>>(strResBuffer, m_JsonSettings));
                            }

                            strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channels?GuidList=";
                            ix = 0;
                        }
                    }
                }
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_CHANNEL_SUMMARY_LIST(Guid ComponentUuid, ref List<BaseObjStubModel> channelList)
        {
            // Returns the channel listing as is, without the second detail round that
            // GET_CHANNELV2_LIST makes.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components/" + ComponentUuid.ToString() + "/channels";
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                channelList = JsonConvert.DeserializeObject<List<BaseObjStubModel>>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_CHANNEL_GUID_LIST(List<Guid> lstChannelGuid, ref List<ChannelStubModel> channelList)
        {
            // Same 128-per-URL split and parallel fetch as GET_COMPONENT_GUID_LIST, on the
            // channels path. 129 GUIDs give two URLs, with 128 and 1.
            var resutlt = (HTTP_STATUS_CODE)0;

            List<string> lstResBuffer = new List<string>();
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channels?GuidList=";
            int idx = 0;

            List<string> lstURL = new List<string>();
            for (int i = 0; i < lstChannelGuid.Count; i++)
            {
                strURL += lstChannelGuid[i];
                strURL += ",";
                ++idx;

                if (idx == 128 || i == (lstChannelGuid.Count - 1))
                {
                    strURL = strURL.Substring(0, strURL.Length - 1);

                    lstURL.Add(strURL);

                    strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channels?GuidList=";
                    idx = 0;
                }
            }

            // One failed URL makes the whole call leave channelList untouched.
            resutlt = GET_PARALLEL(lstURL, ref lstResBuffer, m_bUser);

            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                foreach (string strResBuffer in lstResBuffer)
                { 
                    channelList.AddRange(JsonConvert.DeserializeObject<List<ChannelStubModel>>(strResBuffer, m_JsonSettings));
                }
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_ENTITY_GUID_LIST(List<Guid> lstEntityGuid, ref List<EntityStubModel> entityList)
        {
            // Same parallel split on the channel-entities path. Entities are appended in
            // completion order, and only when every batch succeeded.
            var resutlt = (HTTP_STATUS_CODE)0;

            List<string> lstResBuffer = new List<string>();
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channel-entities?GuidList=";
            int idx = 0;

            List<string> lstURL = new List<string>();
            for (int i = 0; i < lstEntityGuid.Count; i++)
            {
                strURL += lstEntityGuid[i];
                strURL += ",";
                ++idx;

                if (idx == 128 || i == (lstEntityGuid.Count - 1))
                {
                    strURL = strURL.Substring(0, strURL.Length - 1);

                    lstURL.Add(strURL);

                    strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channel-entities?GuidList=";
                    idx = 0;
                }
            }

            resutlt = GET_PARALLEL(lstURL, ref lstResBuffer, m_bUser);

            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                foreach (string strResBuffer in lstResBuffer)
                {
                    entityList.AddRange(JsonConvert.DeserializeObject<List<EntityStubModel>>(strResBuffer, m_JsonSettings));
                }
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE POST_SERVER(ComponentStubModel component, ref RegisterResStubModel registerRes)
        {
            // Posts to /v3/servers. POST exempts that fragment, so this can run without a session;
            // it is then signed with "0".
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(component, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_SERVER(Guid serverUuid, ComponentStubModel component)
        {
            // Unlike POST_SERVER, PUT needs a session, because PUT has no exempt paths.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers/" + serverUuid.ToString();
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(component, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE PATCH_SERVER(Guid serverUuid, ComponentStubModel component)
        {
            // Only nulls are omitted from the body, so zero and false values reach the server.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers/" + serverUuid.ToString();
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(component, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PATCH(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        // DEPRECATED API
        public HTTP_STATUS_CODE GET_COMPONENTV3_LIST(long channelType, string strType, string serverUuid, ref List<ComponentStubModel> componentList)
        {
            // Uses port 9999 for every request it sends, whatever m_strPort holds. strType
            // "servers" lists servers and "components" lists one server's components; any other
            // value leaves strURL empty. Each entry whose type equals channelType is then fetched
            // on its own and added to componentList, and the last fetch decides the returned
            // status.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = "";

            if (strType == "servers")
            {
                strURL = m_strHttp + m_strAddress + ":9999/v3/servers";
            }
            else if(strType == "components")
            {
                strURL = m_strHttp + m_strAddress + ":9999/v3/servers/" + serverUuid + "/components";
            }

            String strResBuffer = "";

            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            List<ComponentStubModel> _serverList = null;
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                _serverList = JsonConvert.DeserializeObject<List<ComponentStubModel>>(strResBuffer);
            }

            if (_serverList != null)
            {
                if (_serverList.Count > 0)
                {
                    // Requests run one after another, so the time grows with the number of
                    // matching entries.
                    foreach (ComponentStubModel _server in _serverList)
                    {
                        if (_server.type == channelType)
                        {
                            strResBuffer = "";
                            strURL = m_strHttp + m_strAddress + ":9999/v3/servers/" + _server.guid;
                            resutlt = GET(strURL, ref strResBuffer, m_bUser);
                            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
                            {
                                var _componentList = JsonConvert.DeserializeObject<ComponentStubModel>(strResBuffer, m_JsonSettings);
                                componentList.Add(_componentList);
                            }
                        }
                    }
                }
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_SERVER(string Uuid)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Uuid is placed in the path as given, and the bodiless DELETE returns only the
            // status.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers/" + Uuid;
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_DEVICE(Guid uid, string depth, ref DeviceStubModel device)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // A null depth leaves the query out; any other value adds "?depth=" and the value
            // unchanged.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices/" + uid.ToString();
            if (depth != null)
            {
                strURL += "?" + "depth=" + depth;
            }
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                device = JsonConvert.DeserializeObject<DeviceStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_DEVICE_BY_UIDLIST(List<Guid> lstUID, ref List<ComponentStubModel> deviceList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Puts every GUID into one query as a repeated uid parameter, the first after "?" and
            // the rest after "&". Three GUIDs give "?uid=a&uid=b&uid=c". All go in one request, so
            // the URL grows with the list; an empty list sends the bare components path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components";
            foreach(Guid uid in lstUID.ToArray())
            {
                // Works because the base URL has no "?" until the first GUID is added.
                if (!strURL.Contains("?"))
                {
                    strURL += "?" + "uid=" + uid.ToString();
                }
                else
                {
                    strURL += "&" + "uid=" + uid.ToString();
                }
            }
            
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                deviceList = JsonConvert.DeserializeObject<List<ComponentStubModel>>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_DEVICE_LIST(string device_type, Guid component, Guid usergroup, long page, long page_count, string depth, ref DeviceListStubModel deviceList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Builds the query so that the component parameter is always present. It follows "&"
            // when device_type was added and opens the query with "?" otherwise. Paging and depth
            // then always use "&", which is correct because a query already exists by that point.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices";
            if (device_type != null)
            {
                strURL += "?" + "device_type=" + device_type;
            }
            if (strURL.Contains("?"))
            {
                strURL += "&" + "component=" + component.ToString();
            }
            else
            {
                strURL += "?" + "component=" + component.ToString();
            }

            // A page of 0 turns paging off; page and page_count are then both omitted.
            if (page != 0)
            {
                strURL += "&" + "page=" + page;
                strURL += "&" + "page_count=" + page_count;
            }
            if (depth != null)
            {
                strURL += "&" + "depth=" + depth;
            }
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                deviceList = JsonConvert.DeserializeObject<DeviceListStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE POST_DEVICE(DeviceStubModel device, ref RegisterResStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Posts the device with default settings, so null members are sent as JSON null.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(device);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_DEVICE(Guid uid, DeviceStubModel device)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices/" + uid.ToString();
            string strResBuffer = "";
            // Default-valued members are left out of the body, so a zero or false member cannot be
            // set through this call.
            var jsonData = JsonConvert.SerializeObject(device, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_DEVICE(Guid uid)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Uses the bodiless DELETE on the device path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices/" + uid.ToString();
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_CHANNEL(Guid device_id, Guid channel_id, ref ChannelStubModel channel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Reads the channel with nulls ignored, so members the server sends as null keep the
            // model's own values.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices/" + device_id.ToString() + "/channels/" + channel_id;
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            var jsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                channel = JsonConvert.DeserializeObject<ChannelStubModel>(strResBuffer, jsonSettings);
            }

            return resutlt;
        }

        // 230731 - Added get channel by uuid
        public HTTP_STATUS_CODE GET_CHANNEL(Guid channel_id, ref ChannelStubModel channel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Same read as the device-scoped overload, but the v3 path addresses the channel by
            // its own GUID alone.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channels/" + channel_id.ToString();
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            var jsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                channel = JsonConvert.DeserializeObject<ChannelStubModel>(strResBuffer, jsonSettings);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_CHANNEL_LIST(Guid device_id, long page, long page_count, ref ChannelListStubModel deviceList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // A page of 0 omits paging. Otherwise page opens the query with "?" and page_count
            // follows with "&".
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices/" + device_id.ToString() + "/channels";
            if (page != 0)
            {
                strURL += "?" + "page=" + page;
                strURL += "&" + "page_count=" + page_count;
            }
            String strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                deviceList = JsonConvert.DeserializeObject<ChannelListStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE POST_CHANNEL(Guid device_id, ChannelStubModel channel, ref RegisterResStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // registerRes is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices/" + device_id.ToString() + "/channels";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(channel);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_CHANNELV2_LIST(string strComponentUuid, List<ChannelStubModel> channelList, ref RegisterChannelResStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Posts the whole list in one request. The server answers with a list, and only its
            // first element is kept in registerRes.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/components/" + strComponentUuid + "/channels";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(channelList);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                var jsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                var registerResList =
                    JsonConvert.DeserializeObject<List<RegisterChannelResStubModel>>(strResBuffer, jsonSettings);
                // An empty answer list leaves registerRes as the caller passed it.
                if (registerResList.Count > 0)
                {
                    registerRes = registerResList[0];
                }
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_CHANNEL(Guid device_id, Guid channel_id, ChannelStubModel channel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The body is indented JSON with default handling, so null and default members are
            // included.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channels/" + channel_id.ToString();
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(channel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        // 241120 : Update Channel List ws
        public HTTP_STATUS_CODE PUT_CHANNEL_LIST(List<ChannelStubModel> lstChannel)
        {
            // Sends the whole list to the collection path in one PUT; only the status returns.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channels";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(lstChannel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE PATCH_CHANNEL(Guid device_id, Guid channel_id, ChannelStubModel channel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Nulls are dropped from the body while zero and false are kept, so only the members
            // that were set are patched.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channels/" + channel_id.ToString();
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(channel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PATCH(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_CHANNEL(long device_id, long channel_id)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Builds the path from two numeric ids rather than GUIDs.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices/" + device_id.ToString() + "/channels/" + channel_id.ToString();
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_CHANNEL(Guid channel_id)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Addresses the channel by its GUID on the v3 path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channels/" + channel_id.ToString();
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_WALL_LAYOUT(string device_id, string layout_id, string depth, ref WallLayoutStubModel layout)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // device_id and layout_id are placed in the path as given, with no escaping.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/layouts/" + layout_id;
            // The base URL has no query, so the Contains check picks "?" for depth.
            if (depth != null)
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "depth=" + depth;
                }
                else
                {
                    strURL += "?" + "depth=" + depth;
                }
            }
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                layout = JsonConvert.DeserializeObject<WallLayoutStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_WALL_LAYOUT_LIST(string device_id, string usergroup_id, string depth, ref WallLayoutListStubModel layoutList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Each filter is added only when set: device_id and usergroup_id are skipped when they
            // equal the empty string, depth when it is null. The Contains("?") check picks "?" for
            // the first parameter and "&" after it. With only usergroup_id and depth set, the
            // query is "?usergroup=…&depth=…".
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/layouts";
            if (device_id != "")
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "component=" + device_id;
                }
                else
                {
                    strURL += "?" + "component=" + device_id;
                }
            }
            if (usergroup_id != "")
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "usergroup=" + usergroup_id;
                }
                else
                {
                    strURL += "?" + "usergroup=" + usergroup_id;
                }
            }
            if (depth != null)
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "depth=" + depth;
                }
                else
                {
                    strURL += "?" + "depth=" + depth;
                }
            }
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                layoutList = JsonConvert.DeserializeObject<WallLayoutListStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE POST_WALL_LAYOUT(string device_id, WallLayoutStubModel layout, ref RegisterResStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The layout body omits default-valued members, and registerRes is replaced only on
            // HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/layouts";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(layout, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_WALL_LAYOUT(string device_id, string layout_id, WallLayoutStubModel layout)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Sends the layout to its own path. Default-valued members are dropped, so they keep
            // whatever value the server already holds.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/layouts/" + layout_id;
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(layout, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_WALL_LAYOUT(string device_id, string layout_id)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Uses the bodiless DELETE, so only the status is returned.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/layouts/" + layout_id;
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SEQUENCE(string device_id, string sequence_id, string depth, ref SequenceStubModel sequence)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // A null depth leaves the query out.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/sequences/" + sequence_id;
            if (depth != null)
            {
                strURL += "?" + "depth=" + depth;
            }
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                sequence = JsonConvert.DeserializeObject<SequenceStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SEQUENCE_LIST(string device_id, string sequence_type, string usergroup, string depth, ref SequenceListStubModel sequenceList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            
            // Same filter rules as GET_WALL_LAYOUT_LIST. device_id and usergroup are skipped when
            // they equal the empty string, sequence_type and depth when null, and the first
            // parameter added opens the query with "?".
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/sequences";
            if (device_id != "")
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "component=" + device_id;
                }
                else
                {
                    strURL += "?" + "component=" + device_id;
                }
            }
            if (sequence_type != null)
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "sequence_type=" + sequence_type;
                }
                else
                {
                    strURL += "?" + "sequence_type=" + sequence_type;
                }
            }
            if (usergroup != "")
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "usergroup=" + usergroup;
                }
                else
                {
                    strURL += "?" + "usergroup=" + usergroup;
                }
            }
            if (depth != null)
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "depth=" + depth;
                }
                else
                {
                    strURL += "?" + "depth=" + depth;
                }
            }
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                sequenceList = JsonConvert.DeserializeObject<SequenceListStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE POST_SEQUENCE(string device_id, SequenceStubModel sequence, ref RegisterResStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Posted with default settings, so null members are sent as JSON null.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/sequences";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(sequence);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_SEQUENCE(string device_id, string sequence_id, SequenceStubModel sequence)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Default-valued members are left out of the body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/sequences/" + sequence_id;
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(sequence, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_SEQUENCE(string device_id, string sequence_id)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Uses the bodiless DELETE on the sequence path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/sequences/" + sequence_id;
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SPOT(string device_id, string spot_id, string depth, ref SpotStubModel spot)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // A null depth leaves the query out.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/spots/" + spot_id;
            if (depth != null)
            {
                strURL += "?" + "depth=" + depth;
            }
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                spot = JsonConvert.DeserializeObject<SpotStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SPOT_LIST(string device_id, string spot_type, string usergroup, string depth, ref SpotListStubModel spotList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Same filter rules as the sequence list, with spot_type in place of sequence_type.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/spots";
            if (device_id != "")
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "component=" + device_id;
                }
                else
                {
                    strURL += "?" + "component=" + device_id;
                }
            }
            if (spot_type != null)
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "spot_type=" + spot_type;
                }
                else
                {
                    strURL += "?" + "spot_type=" + spot_type;
                }
            }
            if (usergroup != "")
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "usergroup=" + usergroup;
                }
                else
                {
                    strURL += "?" + "usergroup=" + usergroup;
                }
            }
            if (depth != null)
            {
                if (strURL.Contains("?"))
                {
                    strURL += "&" + "depth=" + depth;
                }
                else
                {
                    strURL += "?" + "depth=" + depth;
                }
            }
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                spotList = JsonConvert.DeserializeObject<SpotListStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE POST_SPOT(string device_id, SpotStubModel spot, ref RegisterResStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Posted with default settings; registerRes is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/spots";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(spot);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_SPOT(string device_id, string spot_id, SpotStubModel spot)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Default-valued members are left out of the body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/spots/" + spot_id;
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(spot, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_SPOT(string device_id, string spot_id)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Uses the bodiless DELETE on the spot path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + device_id + "/spots/" + spot_id;
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_PROGRAM(long device_id, long program_id)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Builds the path from two numeric ids and returns only the status.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/devices/" + device_id.ToString() + "/programs/" + program_id.ToString();
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_USERGROUP_MAPPING(long usergroup_id, string mapping_type, ref UserGroupMappingListStubModel mappingList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // A null mapping_type leaves the query out.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/domains/usergroups/" + usergroup_id.ToString() + "/mapping";
            if (mapping_type != null)
            {
                strURL += "?" + "mapping_type=" + mapping_type;
            }
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                mappingList = JsonConvert.DeserializeObject<UserGroupMappingListStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE POST_USERGROUP_MAPPING(long usergroup_id, UserGroupMappingListStubModel mappingList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Only the status is returned; the reply body is not parsed.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/domains/usergroups/" + usergroup_id.ToString() + "/mapping";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(mappingList);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_USERGROUP_MAPPING(long usergroup_id, long spot_id)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Sends a bodiless DELETE to the group's mapping path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/domains/usergroups/" + usergroup_id.ToString() + "/mapping";
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_COMPONENT_MAPPING(long component_id, string component_type, ref DeviceChannelMappingListStubModel mappingList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // component_type always goes into the query, even when it is null or empty.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + component_id.ToString() + "/mapping?component_type=" + component_type;
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                mappingList = JsonConvert.DeserializeObject<DeviceChannelMappingListStubModel>(strResBuffer);
            }

            return resutlt;
        }

        //241025 : Added Workflow Ws
        public HTTP_STATUS_CODE POST_EVENT(EventMessageStubModel eventMsg)
        {
            // Posts an event to the workflow path through the signed POST; only the status
            // returns.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow/Event";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(eventMsg);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        /// <summary>
        /// Encrypts the password with AES through EncryptStringToBytes_AES, using a new random IV
        /// for each call. It returns the IV followed by the ciphertext as uppercase hex with no
        /// separators. A password of up to 15 UTF-8 bytes pads to one 16-byte block, giving 32
        /// bytes or 64 hex characters; 16 to 31 bytes give 96 characters. Because the IV changes,
        /// the same password gives a different string each time. Any exception makes the method
        /// return null.
        /// </summary>
        public static string EncryptPassword(string password)
        {
            string cypher = null;
            var bPasswd = new byte[] { };
            var bIV = new byte[16];

            try
            {
                // 초기화벡터 생성 
                var aesCSP = new RijndaelManaged();
                aesCSP.Key = (new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                // GenerateIV fills IV with 16 random bytes, matching the 128-bit block size
                // RijndaelManaged uses by default.
                aesCSP.GenerateIV();
                bIV = aesCSP.IV; // 16개 lenth

                // 정책 : 패스워드 암호화
                bPasswd = EncryptStringToBytes_AES(password, aesCSP.Key, aesCSP.IV);
                // The first 16 bytes of the result are the IV, and the rest is the ciphertext.
                byte[] IVandPasswd = new byte[bIV.Length + bPasswd.Length];
                System.Array.Copy(bIV, 0, IVandPasswd, 0, bIV.Length);
                System.Array.Copy(bPasswd, 0, IVandPasswd, bIV.Length, bPasswd.Length);

                // BitConverter.ToString writes two uppercase hex digits per byte, joined by "-",
                // for example "0A-1B"; the Replace below removes the dashes.
                cypher = System.BitConverter.ToString(IVandPasswd);

                return cypher.Replace("-", "");
            }
            catch
            {
                System.Console.Read();
                return null;
            }

        }

        /// <summary>
        /// Encrypts plainText with the given key and IV, in RijndaelManaged's default CBC mode with
        /// PKCS7 padding. The text goes through a StreamWriter, whose default encoding is UTF-8
        /// without a byte order mark. A null or empty key or IV raises ArgumentNullException before
        /// any stream is built.
        /// </summary>
        private static byte[] EncryptStringToBytes_AES(string plainText, byte[] Key, byte[] IV)
        {
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("StrongPW : Key!!!");
            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("StrongPW : IV!!!");

            MemoryStream memoryStream = null;
            CryptoStream cryptoStream = null;
            StreamWriter streamWriter = null;
            RijndaelManaged aesAlg = null;

            try
            {
                //  CryptoStream 개체를 스트림된 데이터를 위한 MemoryStream로 만듭니다
                aesAlg = new RijndaelManaged();
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                // The encryptor takes the key and IV just assigned to aesAlg, so both arguments
                // end up in the transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                memoryStream = new MemoryStream();
                cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
                // Stream order is writer into CryptoStream into MemoryStream, so text is encoded,
                // then encrypted, then stored.
                streamWriter = new StreamWriter(cryptoStream);

                //  모든 데이터가 CryptoStream 및 모든 백업 저장소로  흐르는 것을  StreamWriter를 만들기
                streamWriter.Write(plainText);
            }
            finally
            {
                //  사용된 스트림을 닫습니다.
                if (streamWriter != null) streamWriter.Close();
                // Closing the writer first flushes the text into the CryptoStream. Closing the
                // CryptoStream writes the final padded block, so both must happen before the bytes
                // are read.
                if (cryptoStream != null) cryptoStream.Close();
                if (memoryStream != null) memoryStream.Close();
                // Clear releases the algorithm object's resources.
                if (aesAlg != null) aesAlg.Clear();
            }

            // MemoryStream.ToArray still returns the written bytes after the stream is closed, so
            // it can run here after the finally block.
            return memoryStream.ToArray();
        }

        public HTTP_STATUS_CODE GET_USER(Guid uid, ref UserStubModel user)
        {
            // The server returns a list wrapper even for one user. Only its first element is
            // copied to user, and an empty list leaves user unchanged.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/User/" + uid.ToString();
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                var userList = JsonConvert.DeserializeObject<UserListStubModel>(strResBuffer);
                if (userList != null)
                {
                    if (userList.USER.Count > 0)
                    {
                        user = userList.USER[0];
                    }
                }
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_USER(UserStubModel user)
        {
            // Wraps the single user in the same list shape GET_USER reads and addresses it by
            // user.UID.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/User/" + user.UID;
            string strResBuffer = "";
            UserListStubModel userList = new UserListStubModel();
            userList.USER = new List<UserStubModel>();
            userList.USER.Add(user);
            var jsonData = JsonConvert.SerializeObject(userList, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_USER(UserListStubModel userList, ref RegisterResListStubModel registerRes)
        {
            // The target group comes from the first user's ParentUID, so userList.USER needs at
            // least one element, and every user in the list goes to that group in one request.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + userList.USER[0].ParentUID + "/User";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(userList, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_USERGROUP(Guid uid, ref UserGroupStubModel userGroup)
        {
            // Only the first group of the returned list is copied, and an empty list leaves
            // userGroup unchanged.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + uid.ToString();
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                var userGroupList = JsonConvert.DeserializeObject<UserGroupListStubModel>(strResBuffer);
                if (userGroupList != null)
                {
                    if (userGroupList.USERGROUP.Count > 0)
                    {
                        userGroup = userGroupList.USERGROUP[0];
                    }
                }
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_USERGROUP(UserGroupListStubModel userGroupListStubModel)
        {
            // The path uses the first group's UID while the whole list is sent as the body, so
            // that list must not be empty.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + userGroupListStubModel.USERGROUP[0].UID;
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(userGroupListStubModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_USERGROUP(UserGroupListStubModel userGroupList, ref RegisterResListStubModel registerRes)
        {
            // Posts the list to the collection path; registerRes is replaced only on HTTP_OK.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(userGroupList, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_MANAGEMENTSERVER(ref ManagementServerStubModel model)
        {
            // model is replaced only on HTTP_OK.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                model = JsonConvert.DeserializeObject<ManagementServerStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_MANAGEMENTSERVER(ManagementServerStubModel managementServerStubModel)
        {
            // DefaultValueHandling.Include writes every member, zero and false included, so the
            // whole model replaces what the server holds.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(managementServerStubModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Include });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }
        public HTTP_STATUS_CODE GET_SITE_LIST(ref SiteListStubModel model)
        {
            // Reads all sites into the list model.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Site";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                model = JsonConvert.DeserializeObject<SiteListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SITE(Guid uid, ref SiteListStubModel site)
        {
            // A single site still comes back in the list model, so callers read its first element.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Site/" + uid.ToString();
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                site = JsonConvert.DeserializeObject<SiteListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_SITE(SiteStubModel siteStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Wraps the single site in a list model before sending it to the path named by its
            // UID.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Site/" + siteStubModel.UID;
            string strResBuffer = "";
            var siteListStubModel = new SiteListStubModel();
            siteListStubModel.SITE = new List<SiteStubModel>();
            siteListStubModel.SITE.Add(siteStubModel);
            var jsonData = JsonConvert.SerializeObject(siteListStubModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_SITE(SiteListStubModel siteStubModel, ref RegisterResListStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Posts the whole list in one request; registerRes is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Site";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(siteStubModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_LOG_QUERY(LogQueryStubModel logQueryStubModel, ref RegisterResStubModel registerRes)
        {
            // Default-valued members of the query are left out of the body.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/servers";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(logQueryStubModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_LOG_MESSAGE(LogMessageStubModel logMessageStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Posts the message with default settings and returns only the status.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow/Event";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(logMessageStubModel);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }


        public HTTP_STATUS_CODE GET_LAYOUT(Guid layoutUuid, ref LayoutListStubModel layoutListModel)
        {
            // Read with m_JsonSettings, so reply members with no matching property are skipped.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/Layout/" + layoutUuid.ToString();
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                layoutListModel = JsonConvert.DeserializeObject<LayoutListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_LAYOUT_LIST(Guid UsergroupUuid, ref LayoutListStubModel layoutListModel)
        {
            // Guid.Empty selects the listing of all layouts; any other GUID lists only that user
            // group's layouts.
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = "";
            if (UsergroupUuid != Guid.Empty)
            {
                strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/Layout/UserGroup/" + UsergroupUuid.ToString();
            }
            else
            {
                strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/Layout";
            }
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                layoutListModel = JsonConvert.DeserializeObject<LayoutListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_LAYOUT(LayoutListStubModel layoutListModel, ref RegisterResListStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Posts the list in one request; registerRes is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/Layout";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(layoutListModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_LAYOUT(LayoutListStubModel layoutListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // No layout id appears in the path; only the body carries the layouts, with
            // default-valued members left out.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/Layout";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(layoutListModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_LAYOUT_MAP(Guid layoutUuid, ref LayoutListStubModel layoutListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Same model as GET_LAYOUT, read from the layout's Map sub-path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/Layout/" + layoutUuid.ToString() + "/Map";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                layoutListModel = JsonConvert.DeserializeObject<LayoutListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_LAYOUT_PANORAMA(Guid layoutUuid, ref LayoutListStubModel layoutListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Same model as GET_LAYOUT, read from the layout's Panorama sub-path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/Layout/" + layoutUuid.ToString() + "/Panorama";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                layoutListModel = JsonConvert.DeserializeObject<LayoutListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_LAYOUT(Guid layoutUuid)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Uses the bodiless DELETE on the layout path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/Layout/" + layoutUuid.ToString();
            resutlt = DELETE(strURL, m_bUser);
            return resutlt;
        }


        public HTTP_STATUS_CODE GET_RECORDING_SCHEDULE(Guid scheduleUuid, ref RecordScheduleListStubModel recordingScheduleListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Read with m_JsonSettings; the model is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Schedule/Recording/" + scheduleUuid.ToString();
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                recordingScheduleListModel = JsonConvert.DeserializeObject<RecordScheduleListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_RECORDING_SCHEDULE_LIST(ref RecordScheduleListStubModel recordingScheduleListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The trailing slash is part of the path and so also part of the signed text.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Schedule/Recording/";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                recordingScheduleListModel = JsonConvert.DeserializeObject<RecordScheduleListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_RECORDING_SCHEDULE(RecordScheduleListStubModel recordingScheduleListModel, ref RecordScheduleListStubModel resRecordScheduleListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The reply is read into a separate model of the same type, so the request object is
            // left unchanged.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Schedule/Recording/";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(recordingScheduleListModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                resRecordScheduleListStubModel = JsonConvert.DeserializeObject<RecordScheduleListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_RECORDING_SCHEDULE(Guid scheduleUuid, RecordScheduleListStubModel recordingScheduleListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Default-valued members are left out of the body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Schedule/Recording/" + scheduleUuid.ToString();
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(recordingScheduleListModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SCHEDULE(Guid scheduleUuid, ref ScheduleListStubModel scheduleListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Read with m_JsonSettings; the model is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Schedule/" + scheduleUuid.ToString();
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                scheduleListModel = JsonConvert.DeserializeObject<ScheduleListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SCHEDULE_LIST(ref ScheduleListStubModel scheduleListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The trailing slash is kept in both the URL and the signed path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Schedule/";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                scheduleListModel = JsonConvert.DeserializeObject<ScheduleListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_SCHEDULE(ScheduleListStubModel scheduleListModel, ref RegisterResListStubModel rgisterResListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // registerRes is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Schedule/";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(scheduleListModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                rgisterResListStubModel = JsonConvert.DeserializeObject<RegisterResListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_SCHEDULE(Guid scheduleUuid, ScheduleListStubModel scheduleListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Default-valued members are left out of the body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Schedule/" + scheduleUuid.ToString();
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(scheduleListModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SITE_ASSIGN(Guid siteGuid, ref List<AssignStubModel> assignStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Reads the site's assigned channels as a plain JSON array.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Site/" + siteGuid.ToString() + "/Channels";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                assignStubModel = JsonConvert.DeserializeObject<List<AssignStubModel>>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_SITE_ASSIGN(Guid siteGuid, List<string> guidList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The body is a JSON array of GUID strings.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Site/" + siteGuid.ToString() + "/Channels";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(guidList);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_SITE_ASSIGN(Guid siteGuid, List<string> guidList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Uses the DELETE overload that takes a body, so the removed GUIDs travel in the
            // request body rather than the path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Site/" + siteGuid.ToString() + "/Channels";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(guidList);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = DELETE(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_USERGROUP_ASSIGN(Guid userGroupGuid, ref List<AssignStubModel> list)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Nulls in the reply are skipped while default values are read as given.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + userGroupGuid.ToString() + "/Permission";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                list = JsonConvert.DeserializeObject<List<AssignStubModel>>(strResBuffer, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Include });
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_USERGROUP_ASSIGN(Guid userGroupGuid, List<string> guidList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The body is a JSON array of GUID strings.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + userGroupGuid.ToString() + "/Permission";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(guidList);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE DELETE_USERGROUP_ASSIGN(Guid userGroupGuid, List<string> guidList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Like DELETE_SITE_ASSIGN, the GUIDs to remove go in the DELETE body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + userGroupGuid.ToString() + "/Permission";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(guidList);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = DELETE(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_USERGROUP_LIST(ref UserGroupListStubModel userGroupListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Reads all user groups into the list model.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                userGroupListStubModel = JsonConvert.DeserializeObject<UserGroupListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_USER_LIST(Guid userGroupGuid, ref UserListStubModel userListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Lists the users of one group through the group's User sub-path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + userGroupGuid.ToString() + "/User";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                userListStubModel = JsonConvert.DeserializeObject<UserListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_USERGROUP_LAYOUT(Guid userGroupGuid, ref Dictionary<string, string> userGroupMapping)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The body is read as a flat JSON object of string keys to string values.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + userGroupGuid.ToString() + "/Layouts";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                userGroupMapping = JsonConvert.DeserializeObject<Dictionary<string, string>>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_USERGROUP_LAYOUT(Guid userGroupGuid, Dictionary<string, string> userGroupMapping)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The dictionary is sent as a flat JSON object.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + userGroupGuid.ToString() + "/Layouts";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(userGroupMapping, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }
        public HTTP_STATUS_CODE DELETE_USERGROUP_LAYOUT(Guid userGroupGuid, List<string> layoutList)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The layout ids to remove travel as a JSON array in the DELETE body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/UserGroup/" + userGroupGuid.ToString() + "/Layouts";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(layoutList, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = DELETE(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_EVENT_TYPE(uint nEventID, ref EventTypeListStubModel eventTypeListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // nEventID goes into the value query parameter as a decimal number.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/event/types?value=" + nEventID;
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                eventTypeListModel = JsonConvert.DeserializeObject<EventTypeListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_EVENT_TYPE_LIST(ref EventTypeListStubModel eventTypeListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Reads every event type with m_JsonSettings.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/event/types";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                eventTypeListModel = JsonConvert.DeserializeObject<EventTypeListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_EVENT_TYPE(EventTypeListStubModel eventTypeListModel, ref EventTypeListStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The reply is read into registerRes, which has the same list model type as the
            // request.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/event/types";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(eventTypeListModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<EventTypeListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_EVENT_TYPE(EventTypeListStubModel eventTypeListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Default-valued members are left out of the body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/event/types";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(eventTypeListModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_EVENT_TYPE_ALL(EventTypeListStubModel eventTypeListModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Same body as PUT_EVENT_TYPE, with update_type=all added to the query.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/event/types?update_type=all";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(eventTypeListModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_EVENT_SEARCH(LogQueryStubModel logQueryStubModel, ref WorkFlowMessageStubModel workFlowMessageStubModel, ref string resBody)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Passes resBody straight to POST, so on HTTP_OK the caller also gets the raw JSON. On
            // an error POST leaves resBody as it was passed in.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow/Event/Search";
            // Nulls are dropped while defaults are kept, so zero-valued filters are still sent.
            var jsonData = JsonConvert.SerializeObject(logQueryStubModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Include });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref resBody, bReqBuffer, m_bUser);

            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                workFlowMessageStubModel = JsonConvert.DeserializeObject<WorkFlowMessageStubModel>(resBody, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_EVENT_SEARCH_HISTORY(string guid, ref WorkFlowMessageStubModel workFlowMessageStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // guid is appended to the path as given.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow/Event/Search/" + guid;

            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                workFlowMessageStubModel = JsonConvert.DeserializeObject<WorkFlowMessageStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_FILE_NAME(string fileName, ref FileInfoStubModel fileInfoStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // fileName is appended to the path unchanged.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v1/system/fileinfos/name/" + fileName;
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                fileInfoStubModel = JsonConvert.DeserializeObject<FileInfoStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_LICENSE_LIST(ref LicenseListStubModel licenseListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // licenseListStubModel is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/license";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);

            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                licenseListStubModel = JsonConvert.DeserializeObject<LicenseListStubModel>(strResBuffer, m_JsonSettings);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_EMAIL(EmailListStubModel emailListStubModel, ref RegisterResListStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // registerRes is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Email";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(emailListStubModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_EMAIL(ref EmailListStubModel emailListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Read with nulls ignored, so null members keep the model's own values.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Email";

            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                emailListStubModel = JsonConvert.DeserializeObject<EmailListStubModel>(strResBuffer, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_EMAIL(EmailListStubModel emailListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The path uses the first entry's UID, so EMAIL must hold at least one entry.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Email/" + emailListStubModel.EMAIL[0].UID;
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(emailListStubModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_EVENTACTION_TABLE(EventActionListStubModel eventActionListStubModel, ref RegisterResListStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Posts the whole table in one request.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(eventActionListStubModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_EVENTACTION_TABLE(EventActionQueryStubModel eventActionQueryStubModel, ref EventActionListStubModel eventActionListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Although it reads a table, it posts the query model to the workflow event path and
            // reads the matching table from the reply.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow/event";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(eventActionQueryStubModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                eventActionListStubModel = JsonConvert.DeserializeObject<EventActionListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_EVENTACTION_TABLE(ref EventActionListStubModel eventActionListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Reads the whole table with a GET on the workflow path.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                eventActionListStubModel = JsonConvert.DeserializeObject<EventActionListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_EVENTACTION_TABLE(EventActionListStubModel eventActionListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Nulls are omitted and defaults included, so zero and false values are sent.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(eventActionListStubModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Include });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_EVENTACTION(Guid guid, ref EventActionListStubModel eventActionListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Reads the entry for one GUID in the same list model as the table.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow/" + guid.ToString();
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                eventActionListStubModel = JsonConvert.DeserializeObject<EventActionListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE POST_FAVORITE(Guid userGuid, FavoriteListStubModel favoriteListStubModel, ref RegisterResListStubModel registerRes)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // userGuid is joined without ToString, which uses the same default form.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/User/" + userGuid + "/Favorite";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(favoriteListStubModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = POST(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                registerRes = JsonConvert.DeserializeObject<RegisterResListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_FAVORITE(Guid userGuid, ref FavoriteListStubModel favoriteListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // favoriteListStubModel is replaced only on HTTP_OK.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/User/" + userGuid + "/Favorite";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                favoriteListStubModel = JsonConvert.DeserializeObject<FavoriteListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_FAVORITE(Guid userGuid, Guid favoriteGuid, FavoriteListStubModel favoriteListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Default-valued members are left out of the body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/User/" + userGuid + "/Favorite/" + favoriteGuid.ToString();
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(favoriteListStubModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_CAMERA_PRESET(Guid parentGuid, Guid guid, ref PresetListStubModel presetListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Nulls in the reply are skipped while default values are read as given.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + parentGuid.ToString() + "/channels/" + guid.ToString() + "/preset";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                presetListStubModel = JsonConvert.DeserializeObject<PresetListStubModel>(strResBuffer, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Include });
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_CAMERA_PRESET(Guid parentGuid, Guid guid, PresetListStubModel presetListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Sent indented with default handling, so every member is included.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/components/" + parentGuid.ToString() + "/channels/" + guid.ToString() + "/preset";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(presetListStubModel, Newtonsoft.Json.Formatting.Indented);
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_TYPE_CONFIG(int type, ref TypeConfigStubModel typeConfigStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // type is inserted into the path as a decimal number.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/TypeConfig/" + type;
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                typeConfigStubModel = JsonConvert.DeserializeObject<TypeConfigStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_TYPE_CONFIG(int type, TypeConfigStubModel typeConfigStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Default-valued members are left out of the body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Management/Preference/TypeConfig/" + type;
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(typeConfigStubModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_PRESET_GROUP(Guid guid, ref PresetGroupListStubModel presetGroupListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The camera GUID goes in the cam query parameter.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow/Action/Patrol/PresetGroup" + "?cam=" + guid.ToString();
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                presetGroupListStubModel = JsonConvert.DeserializeObject<PresetGroupListStubModel>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE PUT_PRESET_GROUP(PresetGroupListStubModel presetGroupListStubModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Default-valued members are left out of the body.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Workflow/Action/Patrol/PresetGroup";
            string strResBuffer = "";
            var jsonData = JsonConvert.SerializeObject(presetGroupListStubModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore });
            var bReqBuffer = System.Text.Encoding.UTF8.GetBytes(jsonData);
            resutlt = PUT(strURL, ref strResBuffer, bReqBuffer, m_bUser);
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_SITE_ORDERING(Guid guid, ref List<SiteOrderingStubModel> lstSiteOrderingModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // Reads the site's ordering as a plain JSON array.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Site/" + guid.ToString() + "/ordering";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                lstSiteOrderingModel = JsonConvert.DeserializeObject<List<SiteOrderingStubModel>>(strResBuffer);
            }
            return resutlt;
        }
        
        public HTTP_STATUS_CODE GET_FEDERATION_SITE_LIST(ref List<FederationsiteStubModel> model)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            // The extra null check guards against a null buffer before deserializing.
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v2/federation/sites";
            string strResBuffer = "";
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK && strResBuffer != null)
            {
                model = JsonConvert.DeserializeObject<List<FederationsiteStubModel>>(strResBuffer);
            }
            return resutlt;
        }

        public HTTP_STATUS_CODE GET_ENTITIY(Guid EntityUID, ref EntityStubModel entitiyModel)
        {
            var resutlt = (HTTP_STATUS_CODE)0;
            string strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channel-entities/" + EntityUID.ToString();
            // The buffer starts null, unlike in the other wrappers; GET replaces it only on
            // success.
            String strResBuffer = null;
            resutlt = GET(strURL, ref strResBuffer, m_bUser);
            if (resutlt == HTTP_STATUS_CODE.HTTP_OK)
            {
                entitiyModel = JsonConvert.DeserializeObject<EntityStubModel>(strResBuffer);
            }

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_CHANNEL_MAPPING(ref List<ChannelMappingStubModel> mappingList)
        {
            // Reads every permission mapping page by page, twenty pages per round, through
            // GET_PARALLEL, until a round contains an empty page. A failed round ends the loop at
            // once, and the pages appended from earlier rounds stay in mappingList.
            var resutlt = (HTTP_STATUS_CODE)0;

            List<string> lstURL = new List<string>();
            List<string> lstResBuffer = new List<string>();

            // Twenty pages of up to 2000 entries each are requested per round, so one round covers
            // up to 40000 entries.
            int maxParallelBatchSize = 20;
            int page = 0;
            int size = 2000;

            string strURL = "";

            // Set once any page in a round comes back with an empty content list, which marks the
            // end of the data.
            bool endCheck;

            do
            {
                endCheck = false;

                // Both lists are reused across rounds, and clearing them keeps earlier URLs out of
                // the next round.
                lstURL.Clear();
                lstResBuffer.Clear();

                for (int i = 0; i < maxParallelBatchSize; ++i)
                {
                    // "page+++" reads as page++ followed by "+", so each URL uses the current page
                    // and then advances it. The counter is not reset between rounds, so round one
                    // asks for pages 0 to 19 and round two for 20 to 39.
                    strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/V1/Domain/Permission?page="+page+++"&size="+size;
                    lstURL.Add(strURL);
                }

                resutlt = GET_PARALLEL(lstURL, ref lstResBuffer, m_bUser);
                // Any failed page ends the loop, and its status is returned.
                if (resutlt != HTTP_STATUS_CODE.HTTP_OK)
                {
                    break;
                }

                // Bodies come back in completion order, so mappingList is not in page order.
                foreach (string strResBuffer in lstResBuffer)
                {
                    var listModel = JsonConvert.DeserializeObject<ChannelMappingListStubModel>(strResBuffer, m_JsonSettings);
                    // A page whose content is null counts neither as data nor as the end.
                    if (listModel != null && listModel.content != null)
                    {
                        if (listModel.content.Count == 0)
                        {
                            // Pages past the end in the same round are empty and add nothing, so
                            // requesting them does not change the result.
                            endCheck = true;
                        }
                        else
                        {
                            mappingList.AddRange(listModel.content);
                        }
                    }
                }
                       
            } while (!endCheck);

            return resutlt;
        }

        public HTTP_STATUS_CODE GET_ALL_CHANNELS(ref List<ChannelStubModel> channelList)
        {
            // Same paging loop as GET_CHANNEL_MAPPING, on the channel-lists path, appending each
            // page's channels to channelList.
            var resutlt = (HTTP_STATUS_CODE)0;

            List<string> lstURL = new List<string>();
            List<string> lstResBuffer = new List<string>();

            int maxParallelBatchSize = 20;
            int page = 0;
            int size = 2000;

            string strURL = "";

            bool endCheck;

            do
            {
                endCheck = false;

                lstURL.Clear();
                lstResBuffer.Clear();

                for (int i = 0; i < maxParallelBatchSize; ++i)
                {
                    // page++ works as above, so round n asks for pages 20n to 20n+19.
                    strURL = m_strHttp + m_strAddress + ":" + m_strPort + "/v3/channel-lists?page=" + page++ + "&size=" + size;
                    lstURL.Add(strURL);
                }

                resutlt = GET_PARALLEL(lstURL, ref lstResBuffer, m_bUser);
                // A failed round stops the loop; channels from earlier rounds stay in channelList.
                if (resutlt != HTTP_STATUS_CODE.HTTP_OK)
                {
                    break;
                }

                foreach (string strResBuffer in lstResBuffer)
                {
                    // Each body is a page model, and only its content list is used.
                    var listModel = JsonConvert.DeserializeObject<ChannelListPageStubModel>(strResBuffer, m_JsonSettings);
                    if (listModel != null && listModel.content != null)
                    {
                        // An empty page marks the end, and the loop stops after this round.
                        if (listModel.content.Count == 0)
                        {
                            endCheck = true;
                        }
                        else
                        {
                            channelList.AddRange(listModel.content);
                        }
                    }
                }

            } while (!endCheck);
            
            return resutlt;
        }
        #endregion WEBSERVICE 함수
    }



}
