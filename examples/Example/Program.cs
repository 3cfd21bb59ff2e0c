/*
 * Drives WebServiceStub end to end from the command line. It opens a session with the given
 * address, port, id and password, then registers a server, an encoder component under it and two
 * channels under that component. Next it reads the server's components back and prints each one's
 * channels, and finally it deletes the session. The status of each call is printed as it goes, and
 * only a failed login ends the run early.
 */
using System;
using System.Collections.Generic;
using WebServiceStubDll;

// Logs in, registers a server, a component under it and two channels, prints the server's
// channels by name and logs out.
// dotnet run --project examples/Example -- ADDRESS PORT ID PASSWORD
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 4)
        {
            Console.WriteLine("usage: Example ADDRESS PORT ID PASSWORD");
            return 1;
        }

        var stub = new WebServiceStub(args[0], args[1], args[2], args[3], false);
        var loginRes = new LoginResponseStubModel();
        var result = stub.POST_SESSION(ref loginRes);
        Console.WriteLine("POST_SESSION: " + result);
        // Later calls would run without a session, so a failed login returns 1 before anything is
        // registered.
        if (result != HTTP_STATUS_CODE.HTTP_OK)
            return 1;

        var registerRes = new RegisterResStubModel();
        Console.WriteLine("POST_SERVER: " + stub.POST_SERVER(new ComponentStubModel { type = 1, name = "server 1" }, ref registerRes));
        // registerRes is passed again to the next POST, so the server's guid is copied out first;
        // it becomes the component's parentGuid.
        string server = registerRes.guid;
        Console.WriteLine("POST_COMPONENT: " + stub.POST_COMPONENT(new ComponentStubModel { parentGuid = server, type = 2, name = "encoder 1" }, ref registerRes));
        string component = registerRes.guid;

        var channels = new List<ChannelStubModel> { new ChannelStubModel { name = "front door" }, new ChannelStubModel { name = "parking" } };
        var channelRes = new RegisterChannelResStubModel();
        Console.WriteLine("POST_CHANNELV2_LIST: " + stub.POST_CHANNELV2_LIST(component, channels, ref channelRes));

        var components = new List<ComponentStubModel>();
        Console.WriteLine("GET_COMPONENTV2_LIST: " + stub.GET_COMPONENTV2_LIST(server, ref components));
        foreach (var c in components)
        {
            var channelList = new List<ChannelStubModel>();
            Console.WriteLine("GET_CHANNELV2_LIST(" + c.name + "): " + stub.GET_CHANNELV2_LIST(c.guid, ref channelList));
            foreach (var channel in channelList)
                Console.WriteLine("  channel: " + channel.name);
        }

        // The logout URL is put together from the stub's HTTP, ADDRESS and PORT members and sent
        // with the generic DELETE call.
        Console.WriteLine("DELETE /V1/Session: " + stub.DELETE(stub.HTTP + stub.ADDRESS + ":" + stub.PORT + "/V1/Session", false));
        return 0;
    }
}
