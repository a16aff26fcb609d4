// Stand-in for the BizTalk CAD WCF service (IDLMSWCFService, basicHttpBinding) that the site calls through
// DLMSBiztalkSrv.DLMSWCFServiceClient; not BizTalk and no CAD system. It answers AcceptDLMSRequest with a new
// request id and records CAD's answer (status SUCCESS and the tow's TCN) through the PostgreSQL function
// dbo.cad_accept_request, in the table that dbo.mob_cad_get_cadresponse (Mob_CAD_Get_CADResponse) reads.
using System.Net;
using System.Text;
using System.Xml.Linq;
using Npgsql;

namespace BizTalkCadStandIn;

static class Program
{
    const string Action = "http://tempuri.org/IDLMSWCFService/AcceptDLMSRequest";
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Tempuri = "http://tempuri.org/";
    static readonly XNamespace Cad = "http://www.uri.com/schema/dlms_cad";

    static async Task Main()
    {
        string prefix = Environment.GetEnvironmentVariable("CAD_LISTEN") is { Length: > 0 } l ? l : "http://127.0.0.1:9410/";
        string pg = Environment.GetEnvironmentVariable("PG_CONNECTION") is { Length: > 0 } p ? p
            : "Host=127.0.0.1;Port=5432;Database=dlms;Username=dlms;Password=dlms";
        await using var dataSource = NpgsqlDataSource.Create(pg);
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.Error.WriteLine($"BizTalk CAD stand-in: SOAP on {prefix}");
        while (true)
        {
            var context = await listener.GetContextAsync();
            _ = Task.Run(() => Answer(context, dataSource));
        }
    }

    static async Task Answer(HttpListenerContext context, NpgsqlDataSource dataSource)
    {
        var response = context.Response;
        try
        {
            string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
            if (action != Action)
                throw new InvalidOperationException($"unknown action '{action}'");
            var envelope = await XDocument.LoadAsync(context.Request.InputStream, LoadOptions.None, default);
            var data = envelope.Root.Element(Soap + "Body")?.Element(Tempuri + "AcceptDLMSRequest")
                ?.Element(Tempuri + "Request")?.Element(Cad + "DLMSData")
                ?? throw new InvalidOperationException("no Request/DLMSData in the body");
            string Text(string name) => data.Element(Cad + name)?.Value;
            int.TryParse(Text("TowId"), out int towId);
            int.TryParse(Text("UserId"), out int userId);

            await using var cmd = dataSource.CreateCommand(
                "SELECT dbo.cad_accept_request(towid => $1, eventtypecode => $2, tcn => $3, userid => $4, request => $5)");
            cmd.Parameters.Add(new NpgsqlParameter { Value = towId });
            cmd.Parameters.Add(new NpgsqlParameter { Value = (object)Text("EventTypeCode") ?? DBNull.Value, NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text });
            cmd.Parameters.Add(new NpgsqlParameter { Value = (object)Text("TCN") ?? DBNull.Value, NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text });
            cmd.Parameters.Add(new NpgsqlParameter { Value = userId });
            cmd.Parameters.Add(new NpgsqlParameter { Value = data.ToString(SaveOptions.DisableFormatting) });
            int requestId = Convert.ToInt32(await cmd.ExecuteScalarAsync());
            Console.Error.WriteLine($"AcceptDLMSRequest tow {towId} tag {Text("VehicleTag")} {Text("EventTypeCode")} " +
                $"{Text("IncidentSubType")} unit {Text("Unit")} -> request {requestId}");

            var answer = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(Soap + "Body",
                    new XElement(Tempuri + "AcceptDLMSRequestResponse",
                        new XElement(Tempuri + "AcceptDLMSRequestResult", requestId)))));
            await Write(response, 200, answer);
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine("fault: " + ex.Message);
            var fault = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(Soap + "Body",
                    new XElement(Soap + "Fault",
                        new XElement("faultcode", "s:Server"),
                        new XElement("faultstring", ex.Message)))));
            await Write(response, 500, fault);
        }
    }

    static async Task Write(HttpListenerResponse response, int status, XDocument body)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(SaveOptions.DisableFormatting));
        response.StatusCode = status;
        response.ContentType = "text/xml; charset=utf-8";
        response.ContentLength64 = bytes.Length;
        await response.OutputStream.WriteAsync(bytes);
        response.Close();
    }
}
