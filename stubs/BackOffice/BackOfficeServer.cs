// Stand-in for the order back office, which can't be had here. A small HTTP server on this
// machine answering the calls that HttpRequest makes at /RestWS/api/eretail/v1/ and serving the
// order pictures, from its own data file (backoffice.json: accounts, locations, orders, reason
// codes) and pictures (images/). State lives in memory: a restart starts from the data file again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public class BackOfficeServer : IDisposable
    {
        private const string ApiPath = "/RestWS/api/eretail/v1/";
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private readonly JObject data;
        // "orderNo|lineno" of each line that has been accepted or rejected.
        private readonly Dictionary<string, string> doneLines = new Dictionary<string, string>();

        public BackOfficeServer(string prefix, string folder)
        {
            this.folder = folder;
            data = JObject.Parse(File.ReadAllText(Path.Combine(folder, "backoffice.json")));
            listener.Prefixes.Add(prefix);
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://localhost:8080/";
            var server = new BackOfficeServer(prefix, AppDomain.CurrentDomain.BaseDirectory);
            server.Start();
            Console.WriteLine("Back-office stand-in listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    lock (doneLines)
                        Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            if (path.StartsWith("/images/"))
            {
                string file = Path.Combine(folder, "images", Path.GetFileName(path));
                if (!File.Exists(file))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                byte[] bytes = File.ReadAllBytes(file);
                context.Response.ContentType = "image/png";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                return;
            }

            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            Dictionary<string, string> form = Form(body);
            JObject answer;
            switch (path.StartsWith(ApiPath) ? path.Substring(ApiPath.Length) : path)
            {
                case "order/storeShipOrder":
                    answer = StoreShipOrder(Account(request.Headers["ApiOwner"], request.Headers["ApiKey"]), JObject.Parse(body), request.Url);
                    break;
                case "order/validateLocation":
                    answer = ValidateLocation(Account(Value(form, "ApiOwner"), Value(form, "ApiKey")), JObject.Parse(Value(form, "RequestBody") ?? "{}"));
                    break;
                case "order/fetchLocationList":
                    answer = FetchLocationList(Account(request.QueryString["pApiOwner"], request.QueryString["pApiKey"]), request.QueryString["pOrgId"]);
                    break;
                case "order/ackResponseV2":
                    answer = AckResponse(Account(Value(form, "ApiOwner"), Value(form, "ApiKey")), JObject.Parse(Value(form, "RequestBody") ?? "{}"));
                    break;
                case "common/lookUpValue":
                    answer = LookUpValue(Account(request.Headers["ApiOwner"], request.Headers["ApiKey"]), JObject.Parse(body));
                    break;
                default:
                    context.Response.StatusCode = 404;
                    return;
            }
            byte[] json = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(json, 0, json.Length);
        }

        #region Calls

        private JObject StoreShipOrder(JObject account, JObject request, Uri url)
        {
            if (account == null) return InvalidCredentials();
            string location = (string)request["orderLocation"];
            if (Location(account, location) == null)
                return Answer("1104", "Location " + location + " does not belong to this account.");

            var orderList = new JArray();
            foreach (JObject order in Orders().Where(x => (string)x["orderLocation"] == location))
            {
                var pending = new JArray(((JArray)order["items"]).Cast<JObject>().Where(x => !doneLines.ContainsKey(LineKey(order, (string)x["lineno"])))
                    .Select(x => WithImageUrl(x, url)));
                if (pending.Count == 0) continue;
                var sent = (JObject)order.DeepClone();
                sent["items"] = pending;
                orderList.Add(new JObject { [(string)order["orderNo"]] = sent });
            }
            if (orderList.Count == 0) return Answer("8", "No record found.");

            JObject answer = Answer("0", "Success");
            answer["totalOrders"] = orderList.Count.ToString();
            answer["totalPages"] = "1";
            answer["currentPage"] = "1";
            answer["orderList"] = orderList;
            return answer;
        }

        private JObject ValidateLocation(JObject account, JObject request)
        {
            if (account == null) return InvalidCredentials();
            string orgId = (string)request["OrgId"], locCode = (string)request["LocCode"], pinCode = (string)request["PinCode"];
            string errorDesc = null;
            JObject location = Location(account, locCode);
            if (orgId != (string)account["orgId"])
                errorDesc = "Organisation " + orgId + " does not belong to this account.";
            else if (location == null)
                errorDesc = "Location " + locCode + " does not belong to organisation " + orgId + ".";
            else if (pinCode != (string)location["pinCode"])
                errorDesc = "Zip code " + pinCode + " does not match location " + locCode + ".";

            if (errorDesc == null) return Answer("0", "Location " + locCode + " validated successfully.");
            JObject answer = Answer("1104", "Validation failed.");
            answer["requestStatus"] = new JObject { ["errorDesc"] = errorDesc };
            return answer;
        }

        private JObject FetchLocationList(JObject account, string orgId)
        {
            // The list is always sent, empty when nothing matches.
            var list = new JArray();
            JObject answer = account == null ? InvalidCredentials()
                : orgId != (string)account["orgId"] ? Answer("8", "No record found.") : Answer("0", "Success");
            if ((string)answer["responseCode"] == "0")
            {
                foreach (JObject location in Locations(account))
                    list.Add(new JObject { [(string)location["LocCode"]] = new JObject { ["LocCode"] = location["LocCode"], ["LocName"] = location["LocName"], ["ExtLoccode"] = location["ExtLoccode"] } });
            }
            answer["locationLst"] = list;
            return answer;
        }

        private JObject AckResponse(JObject account, JObject request)
        {
            if (account == null) return InvalidCredentials();
            var results = new JArray();
            foreach (JObject line in (JArray)request["orders"] ?? new JArray())
            {
                string orderNo = (string)line["orderNo"], lineNo = (string)line["orderlineno"], location = (string)line["order_Location"];
                string ackType = (string)line["ackType"], reasonCode = (string)line["reason_Code"];
                JObject order = Orders().FirstOrDefault(x => (string)x["orderNo"] == orderNo && Location(account, (string)x["orderLocation"]) != null);
                JObject reason = ReasonCodes(account, "STREJRES").FirstOrDefault(x => (string)x["keyCode"] == reasonCode);
                string failure = null;
                if (order == null)
                    failure = "Order " + orderNo + " is unknown.";
                else if ((string)order["orderLocation"] != location)
                    failure = "Order " + orderNo + " is at another location.";
                else if (!((JArray)order["items"]).Any(x => (string)x["lineno"] == lineNo))
                    failure = "Line " + lineNo + " is unknown.";
                else if (doneLines.ContainsKey(LineKey(order, lineNo)))
                    failure = "Line " + lineNo + " is already " + doneLines[LineKey(order, lineNo)] + ".";
                else if (ackType != "1" && ackType != "2")
                    failure = "Acknowledgement type " + ackType + " is unknown.";
                else if (ackType == "2" && reason == null)
                    failure = "Reason code " + reasonCode + " is unknown.";
                else
                    doneLines[LineKey(order, lineNo)] = ackType == "1" ? "accepted" : "rejected";

                results.Add(new JObject
                {
                    ["orderNo"] = orderNo,
                    ["orderlineno"] = lineNo,
                    ["order_Location"] = location,
                    ["status"] = failure == null ? "Success" : "Failed",
                    ["remarks"] = failure ?? (ackType == "1" ? "Accepted." : "Rejected: " + reason["description"] + " - " + line["rejection_Reason"])
                });
            }
            JObject answer = Answer("0", "Success");
            answer["responselist"] = results;
            return answer;
        }

        private JObject LookUpValue(JObject account, JObject request)
        {
            if (account == null) return InvalidCredentials();
            var list = new JArray(ReasonCodes(account, (string)request["lkUpCode"]));
            if (list.Count == 0) return Answer("8", "No record found.");
            JObject answer = Answer("0", "Success");
            answer["response"] = list;
            return answer;
        }

        #endregion

        #region Data

        private JObject Account(string apiOwner, string apiKey)
        {
            return data["accounts"].Cast<JObject>().FirstOrDefault(x => (string)x["apiOwner"] == apiOwner && (string)x["apiKey"] == apiKey);
        }

        private IEnumerable<JObject> Locations(JObject account)
        {
            return data["locations"].Cast<JObject>().Where(x => (string)x["orgId"] == (string)account["orgId"]);
        }

        private JObject Location(JObject account, string locCode)
        {
            return Locations(account).FirstOrDefault(x => (string)x["LocCode"] == locCode);
        }

        private IEnumerable<JObject> Orders()
        {
            return data["orders"].Cast<JObject>();
        }

        private IEnumerable<JObject> ReasonCodes(JObject account, string lookUpCode)
        {
            return data["reasonCodes"].Cast<JObject>().Where(x => (string)x["orgId"] == (string)account["orgId"] && (string)x["lkUpCode"] == lookUpCode);
        }

        /// <summary>
        /// The fields of a form-encoded body. System.Web is left alone: in a test host it would
        /// replace the host's configuration.
        /// </summary>
        private static Dictionary<string, string> Form(string body)
        {
            var form = new Dictionary<string, string>();
            foreach (string[] pair in body.Split('&').Select(x => x.Split(new[] { '=' }, 2)).Where(x => x.Length == 2))
                form[WebUtility.UrlDecode(pair[0])] = WebUtility.UrlDecode(pair[1]);
            return form;
        }

        private static string Value(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : null;
        }

        private static string LineKey(JObject order, string lineNo)
        {
            return order["orderNo"] + "|" + lineNo;
        }

        /// <summary>
        /// Pictures are named relative to the stand-in in its data; they are sent as absolute URLs.
        /// </summary>
        private static JObject WithImageUrl(JObject item, Uri url)
        {
            var sent = (JObject)item.DeepClone();
            if (!string.IsNullOrEmpty((string)item["imageUrl"]))
                sent["imageUrl"] = url.GetLeftPart(UriPartial.Authority) + "/" + item["imageUrl"];
            return sent;
        }

        private static JObject InvalidCredentials()
        {
            return Answer("11", "Invalid API credentials.");
        }

        private static JObject Answer(string code, string message)
        {
            return new JObject { ["responseCode"] = code, ["responseMessage"] = message };
        }

        #endregion
    }
}
