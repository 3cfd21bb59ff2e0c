using System;
using WebServiceStubDll;
using Xunit;

namespace WebServiceStubDll.Tests
{
    public class SessionTests
    {
        [Fact]
        public void CallsWithoutSessionReturnNoSession()
        {
            var stub = new WebServiceStub("127.0.0.1", "1", true);
            var component = new ComponentStubModel();

            Assert.Equal(HTTP_STATUS_CODE.NO_SESSION, stub.GET_COMPONENT(Guid.NewGuid(), ref component));
            Assert.Equal(HTTP_STATUS_CODE.NO_SESSION, stub.PUT_SESSION());
            Assert.Equal(HTTP_STATUS_CODE.NO_SESSION, stub.DELETE_SERVER(Guid.NewGuid().ToString()));
        }
    }
}
