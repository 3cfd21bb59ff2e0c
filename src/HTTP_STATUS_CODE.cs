namespace WebServiceStubDll
{
    /// <summary>
    /// Result of every WebServiceStub call: the HTTP status cast from the response, or NO_SESSION
    /// when the stub holds no session and sends nothing.
    /// </summary>
    public enum HTTP_STATUS_CODE
    {
        NO_SESSION = -1,
        HTTP_OK = 200,
        HTTP_UNAUTHORIZED = 401
    }
}
