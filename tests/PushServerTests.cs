using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using AccessLogic;
using DataLayer;
using Xunit;

// The push server on a loopback port over its own database, with a v2 (attendance) and a v3 (InBio) device and
// employee number 1; the licence state is set on the AccessTrack the test builds.
public class PushServerFixture : IDisposable
{
    public readonly CoreDatabase Db = new CoreDatabase();
    public readonly DataLayerAccess Data;
    public readonly AccessTrack AcTrack;
    public readonly PushServer.PushServer Server;
    public readonly ConcurrentQueue<PushServer.PushEventArgs> Events = new ConcurrentQueue<PushServer.PushEventArgs>();

    public PushServerFixture()
    {
        Db.Create();
        Data = new DataLayerAccess(Db.Connection);
        Data.ExecuteNonQuery("INSERT INTO Devices (idDevices, name, serialNumber, type, isAdms, updatedAt) VALUES"
            + " ('d0000000-0000-0000-0000-000000000002', 'Hall', 'ABC0002', 'ef7d0dac-8a14-409a-9ea6-55cbafc80aa2', 1, NOW()),"
            + " ('d0000000-0000-0000-0000-000000000003', 'Door', 'ABC0003', '57da021f-b2a9-4104-93c2-f4a38d73524b', 1, NOW());"
            + " INSERT INTO Employees (idEmployees, number, name) VALUES ('e0000000-0000-0000-0000-000000000001', 1, 'Ana')");
        AcTrack = new AccessTrack(Data) { AppVersionType = AccessTrack.VersionType.STANDARD, ExpirationDate = DateTime.Now.AddDays(30), NumberUsers = 100 };
        Server = new PushServer.PushServer(0, Db.Connection, AcTrack);
        Server.OnPushEvent += (sender, e) => Events.Enqueue(e);
        Server.Start();
    }

    // A request as ZK firmware sends it: the request line, five headers, the body.
    public string Send(string requestLine, string body = "")
    {
        return Send(Server.Port, requestLine, body);
    }

    public static string Send(int port, string requestLine, string body = "")
    {
        using (var client = new TcpClient("127.0.0.1", port))
        {
            NetworkStream stream = client.GetStream();
            byte[] request = Encoding.ASCII.GetBytes(requestLine + " HTTP/1.1\r\nHost: 127.0.0.1\r\nUser-Agent: iClock Proxy/1.09\r\nConnection: close\r\nAccept: */*\r\nContent-Length: "
                + Encoding.ASCII.GetByteCount(body) + "\r\n\r\n" + body);
            stream.Write(request, 0, request.Length);
            string response = new StreamReader(stream, Encoding.ASCII).ReadToEnd();
            Assert.StartsWith("HTTP/1.1 200 OK", response);
            return response.Substring(response.IndexOf("\r\n\r\n") + 4);
        }
    }

    public void Dispose()
    {
        Server.Stop();
        Db.Dispose();
    }
}

public class PushServerTests : IClassFixture<PushServerFixture>
{
    readonly PushServerFixture f;

    public PushServerTests(PushServerFixture fixture)
    {
        f = fixture;
    }

    int Count(string sql, params object[] values)
    {
        return f.Data.ExecuteQuery(sql, values).Rows.Count;
    }

    [Fact]
    public void V2HandshakeGetsItsOptionsWithTheWholeSerialNumber()
    {
        string options = f.Send("GET /iclock/cdata?SN=ABC0002&options=all&pushver=2.4.1&language=69");
        Assert.StartsWith("GET OPTION FROM:ABC0002\r\nErrorDelay=30\r\n", options);
        Assert.Contains("TransFlag=100111111101\r\n", options);
    }

    [Fact]
    public void V2AttlogBecomesAClockingAndRaisesThePushEvent()
    {
        Assert.Equal("OK", f.Send("POST /iclock/cdata?SN=ABC0002&table=ATTLOG&Stamp=9999", "1\t2024-01-15 08:00:00\t0\t1\t0\t0\t0\n"));
        Assert.Equal(1, Count("SELECT idMoviments FROM Moviments WHERE idEmployees = 'e0000000-0000-0000-0000-000000000001' AND date = '2024-01-15 08:00:00' AND idDevices = 'd0000000-0000-0000-0000-000000000002'"));
        Assert.Contains(f.Events, e => e.SerialNumber == "ABC0002" && e.IdEmployees == "e0000000-0000-0000-0000-000000000001" && e.Date == new DateTime(2024, 1, 15, 8, 0, 0));
    }

    [Fact]
    public void V3RtlogBecomesAClockingAtItsDoorAndRaisesThePushEvent()
    {
        Assert.Equal("OK", f.Send("GET /iclock/cdata?SN=ABC0003&options=all&pushver=3.1.2&language=69"));
        Assert.Equal("OK", f.Send("POST /iclock/cdata?SN=ABC0003&table=rtlog&Stamp=9999",
            "time=2024-01-15 08:05:00\tpin=1\tcardno=0\teventaddr=2\tevent=0\tinoutstatus=1\tverifytype=1\tindex=12\n"));
        Assert.Equal(1, Count("SELECT idMoviments FROM Moviments WHERE date = '2024-01-15 08:05:00' AND doorID = 2 AND status = 1"));
        Assert.Contains(f.Events, e => e.SerialNumber == "ABC0003" && e.Date == new DateTime(2024, 1, 15, 8, 5, 0) && e.Status == 1);
    }

    [Fact]
    public void QueuedCommandIsDeliveredAndItsAcknowledgementRecorded()
    {
        f.Data.CreateCommand("d0000000-0000-0000-0000-000000000002", "19023c07-3c3b-4a30-b17f-63a8ed6d419e", "", "", "Reboot");
        string commands = f.Send("GET /iclock/getrequest?SN=ABC0002");
        Assert.Matches(@"^C:ID6\d\d:REBOOT\n$", commands);
        string id = commands.Split(':')[1];
        Assert.Equal("OK", f.Send("POST /iclock/devicecmd?SN=ABC0002", "ID=" + id + "&Return=0&CMD=REBOOT\n"));
        Assert.Equal(1, Count("SELECT idCommandsDevices FROM CommandsDevices WHERE done = 1 AND deviceAnswer = @p0", "ID=" + id + "&Return=0&CMD=REBOOT"));
        Assert.Equal("OK", f.Send("GET /iclock/getrequest?SN=ABC0002"));
        // deleting the operation log, which ADMS has no command for, is closed as unsupported and sends nothing
        f.Data.CreateCommand("d0000000-0000-0000-0000-000000000002", "b7c30de8-bbfc-473a-8aef-c72b5fdc827a", "", "", "Operation log");
        Assert.Equal("OK", f.Send("GET /iclock/getrequest?SN=ABC0002"));
        Assert.Equal(1, Count("SELECT idCommandsDevices FROM CommandsDevices WHERE done = 1 AND idCommandsDevicesType = 'b7c30de8-bbfc-473a-8aef-c72b5fdc827a'"));
    }

    [Fact]
    public void VisitorSentWithoutCardsGetsNoCard()
    {
        f.Data.ExecuteNonQuery("INSERT INTO VisitorCardRequisition (idVisitorCardRequisition, cardNumber) VALUES ('c0000000-0000-0000-0000-000000000008', '1193046');"
            + " INSERT INTO Visitors (idVisitors, number, name, idVisitorCardRequisition) VALUES (UUID(), 8, 'Vasco', 'c0000000-0000-0000-0000-000000000008')");
        f.Data.CreateCommand("d0000000-0000-0000-0000-000000000002", "add7ddcc-15c5-44a1-a766-b4a42aefc29a", "8|False|True|False|False|True|0|1|False|True|False", "", "Visitor");
        Assert.Contains("DATA UPDATE USERINFO PIN=8\tName=Vasco\tPri=0\tPasswd=\tCard=[0]\t", f.Send("GET /iclock/getrequest?SN=ABC0002"));
    }

    [Fact]
    public void V3TabledataUserIsStoredAsEmployeeWithCardInTheDevice()
    {
        f.Send("GET /iclock/cdata?SN=ABC0003&options=all&pushver=3.1.2");
        Assert.Equal("OK", f.Send("POST /iclock/cdata?SN=ABC0003&table=tabledata&tablename=user&count=1",
            "user uid=7\tcardno=123\tpin=7\tpassword=\tgroup=1\tstarttime=0\tendtime=0\tname=Rui\tprivilege=0\n"));
        Assert.Equal(1, Count("SELECT e.idEmployees FROM Employees e JOIN RfidCards c ON c.idEmployees = e.idEmployees"
            + " JOIN UsersInDevice u ON u.idEmployees = e.idEmployees AND u.hasCard = 1 WHERE e.number = 7 AND e.name = 'Rui' AND c.number = '123'"));
    }

    [Fact]
    public void WithoutALicenceADeviceUserIsNotCreated()
    {
        f.AcTrack.AppVersionType = AccessTrack.VersionType.BLOCK;
        try
        {
            f.Send("GET /iclock/cdata?SN=ABC0003&options=all&pushver=3.1.2");
            Assert.Equal("OK", f.Send("POST /iclock/cdata?SN=ABC0003&table=tabledata&tablename=user&count=1", "user uid=8\tcardno=0\tpin=8\tname=Eva\tprivilege=0\n"));
            Assert.Equal(0, Count("SELECT idEmployees FROM Employees WHERE number = 8"));
        }
        finally
        {
            f.AcTrack.AppVersionType = AccessTrack.VersionType.STANDARD;
        }
    }

    [Fact]
    public void QueryDataIsAnsweredWithItsCountAndTheTransactionStored()
    {
        // time_second 772618200 = 2024-01-15 08:10:00 in ZK's date encoding
        Assert.Equal("transaction=1", f.Send("POST /iclock/querydata?SN=ABC0003&type=tabledata&cmdid=5&tablename=transaction&count=1&packcnt=1&packidx=1",
            "transaction cardno=0\tpin=1\tverified=1\tdoorid=1\teventtype=0\tinoutstate=0\ttime_second=772618200\n"));
        Assert.Equal(1, Count("SELECT idMoviments FROM Moviments WHERE date = '2024-01-15 08:10:00'"));
    }

    [Fact]
    public void UnknownSerialNumberIsAnsweredOkAndNothingIsStored()
    {
        Assert.Equal("OK", f.Send("POST /iclock/cdata?SN=XYZ9999&table=ATTLOG&Stamp=1", "1\t2024-01-16 09:00:00\t0\t1\t0\t0\t0\n"));
        Assert.Equal(0, Count("SELECT idMovimentsFromDevice FROM MovimentsFromDevice WHERE pin = '1' AND date = '2024-01-16 09:00:00'"));
    }
}
