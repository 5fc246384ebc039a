// 代替品: ライセンスサーバーと SP-API（Login with Amazon のトークン発行を含む）のスタンドイン。
// App.config の URL の 127.0.0.1 で待ち受け、受けた要求を一行ずつ表示する。
// ライセンスの要求はすべて断る。SP-API は data.json のアカウントと出品で答える。
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace stubserver
{
    public static class clsStubServer
    {
        /// <summary>
        /// 受けた要求（「メソッド パス」）
        /// </summary>
        public static readonly List<string> lstLog = new List<string>();

        static JsonNode objData;
        static readonly Dictionary<string, JsonNode> dicToken = new Dictionary<string, JsonNode>();

        static void Main()
        {
            Start();
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 待ち受けを始める
        /// </summary>
        public static void Start()
        {
            objData = JsonNode.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));

            HttpListener objListener = new HttpListener();
            foreach (string sPrefix in new[] { "LicenseServerUrl", "TokenUrl", "SpApiEndpoint" }.Select(s => new Uri(ConfigurationManager.AppSettings[s]).GetLeftPart(UriPartial.Authority) + "/").Distinct())
            {
                objListener.Prefixes.Add(sPrefix);
            }
            objListener.Start();

            Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext objContext = await objListener.GetContextAsync();
                    try
                    {
                        Answer(objContext);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        objContext.Response.Abort();
                    }
                }
            });
        }

        /// <summary>
        /// 1件の要求に答える
        /// </summary>
        static void Answer(HttpListenerContext _context)
        {
            HttpListenerRequest objRequest = _context.Request;
            string sBody = new StreamReader(objRequest.InputStream).ReadToEnd();
            string sPath = objRequest.Url.AbsolutePath;
            int iStatus = 200;
            JsonNode objAnswer;

            lock (lstLog)
            {
                lstLog.Add(objRequest.HttpMethod + " " + objRequest.Url.PathAndQuery);
            }
            Console.WriteLine("{0} {1} {2}", DateTime.Now.ToString("HH:mm:ss"), objRequest.HttpMethod, objRequest.Url.PathAndQuery);

            if (sPath.StartsWith(new Uri(ConfigurationManager.AppSettings["LicenseServerUrl"]).AbsolutePath))
            {
                iStatus = 403;
                objAnswer = new JsonObject { ["error"] = "invalid_license" };
            }
            else if (sPath == new Uri(ConfigurationManager.AppSettings["TokenUrl"]).AbsolutePath)
            {
                Dictionary<string, string> lstForm = sBody.Split('&').Select(s => s.Split('=')).ToDictionary(o => o[0], o => Uri.UnescapeDataString(o[1].Replace('+', ' ')));
                JsonNode objAccount = objData["accounts"].AsArray().FirstOrDefault(a => (string)a["Clientid"] == lstForm["client_id"] && (string)a["Clientsecret"] == lstForm["client_secret"]);

                if (objAccount == null)
                {
                    iStatus = 401;
                    objAnswer = new JsonObject { ["error"] = "invalid_client", ["error_description"] = "Client authentication failed" };
                }
                else if (lstForm["grant_type"] != "refresh_token" || (string)objAccount["Refreshtoken"] != lstForm["refresh_token"])
                {
                    iStatus = 400;
                    objAnswer = new JsonObject { ["error"] = "invalid_grant", ["error_description"] = "The request has an invalid grant parameter : refresh_token" };
                }
                else
                {
                    // Tokens stored here never expire, although expires_in says 3600; real Login
                    // with Amazon access tokens stop working after that hour.
                    string sToken = "Atza|" + Guid.NewGuid().ToString("N");
                    lock (dicToken)
                    {
                        dicToken[sToken] = objAccount;
                    }
                    objAnswer = new JsonObject { ["access_token"] = sToken, ["token_type"] = "bearer", ["expires_in"] = 3600 };
                }
            }
            else
            {
                objAnswer = SpApi(objRequest, sBody, ref iStatus);
            }

            byte[] bytBody = Encoding.UTF8.GetBytes(objAnswer.ToJsonString());
            _context.Response.StatusCode = iStatus;
            _context.Response.ContentType = "application/json";
            _context.Response.OutputStream.Write(bytBody, 0, bytBody.Length);
            _context.Response.Close();
        }

        /// <summary>
        /// SP-APIの2つのルート（アクセストークンと署名を確かめてから答える）
        /// </summary>
        static JsonNode SpApi(HttpListenerRequest _request, string _body, ref int _status)
        {
            JsonNode objAccount;
            lock (dicToken)
            {
                dicToken.TryGetValue(_request.Headers["x-amz-access-token"] ?? "", out objAccount);
            }

            if (objAccount == null || !Verify(_request, _body, (string)objAccount["Accesskey"], (string)objAccount["Secretkey"]))
            {
                _status = 403;
                return new JsonObject { ["errors"] = new JsonArray(new JsonObject { ["code"] = "Unauthorized", ["message"] = "Access to requested resource is denied." }) };
            }

            // No request is ever throttled here, unlike SP-API, which answers 429 once a rate
            // limit is exceeded.
            Match objMatch = Regex.Match(_request.Url.AbsolutePath, "^/products/pricing/v0/items/([^/]+)/offers$");
            if (_request.Url.AbsolutePath == "/sellers/v1/marketplaceParticipations")
            {
                return new JsonObject { ["payload"] = new JsonArray(new JsonObject { ["marketplace"] = objAccount["Marketplace"].DeepClone(), ["participation"] = new JsonObject { ["isParticipating"] = true } }) };
            }
            else if (objMatch.Success)
            {
                string sAsin = objMatch.Groups[1].Value;
                string sCondition = _request.QueryString["ItemCondition"];

                // The payload holds only ASIN, ItemCondition and the offers from data.json; the
                // real getItemOffers payload also carries Identifier and Summary.
                return new JsonObject { ["payload"] = new JsonObject { ["ASIN"] = sAsin, ["ItemCondition"] = sCondition, ["Offers"] = objData["items"][sAsin]?[sCondition]?.DeepClone() ?? new JsonArray() } };
            }

            _status = 404;
            return new JsonObject { ["errors"] = new JsonArray(new JsonObject { ["code"] = "NotFound", ["message"] = "Resource not found." }) };
        }

        /// <summary>
        /// AWS Signature Version 4 の署名を確かめる
        /// </summary>
        static bool Verify(HttpListenerRequest _request, string _body, string _accessKey, string _secretKey)
        {
            // The date is never compared with the clock, so an old signed request still passes;
            // AWS refuses requests whose x-amz-date is off by more than about 15 minutes.
            Match objAuth = Regex.Match(_request.Headers["Authorization"] ?? "", "^AWS4-HMAC-SHA256 Credential=([^/]+)/(\\d{8})/(us-west-2/execute-api/aws4_request), ?SignedHeaders=([^,]+), ?Signature=([0-9a-f]+)$");
            if (!objAuth.Success || objAuth.Groups[1].Value != _accessKey)
            {
                return false;
            }

            string sDate = objAuth.Groups[2].Value;
            string sSignedHeaders = objAuth.Groups[4].Value;
            string sQuery = string.Join("&", _request.Url.Query.TrimStart('?').Split('&').Where(s => s != "").OrderBy(s => s, StringComparer.Ordinal));
            string sHeaders = string.Concat(sSignedHeaders.Split(';').Select(s => s + ":" + (_request.Headers[s] ?? "").Trim() + "\n"));
            string sCanonical = string.Join("\n", _request.HttpMethod, _request.Url.AbsolutePath, sQuery, sHeaders, sSignedHeaders, Hex(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(_body))));
            string sToSign = string.Join("\n", "AWS4-HMAC-SHA256", _request.Headers["x-amz-date"], sDate + "/" + objAuth.Groups[3].Value, Hex(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(sCanonical))));

            byte[] bytKey = Encoding.UTF8.GetBytes("AWS4" + _secretKey);
            foreach (string sPart in new[] { sDate, "us-west-2", "execute-api", "aws4_request", sToSign })
            {
                bytKey = new HMACSHA256(bytKey).ComputeHash(Encoding.UTF8.GetBytes(sPart));
            }

            return Hex(bytKey) == objAuth.Groups[5].Value;
        }

        static string Hex(byte[] _bytes)
        {
            return string.Concat(_bytes.Select(b => b.ToString("x2")));
        }
    }
}
