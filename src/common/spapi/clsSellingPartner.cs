/*
 * Calls the Amazon Selling Partner API for the Japanese marketplace. Check trades the refresh
 * token for an access token at the token URL, stores it, and reads the marketplace participations.
 * GetItemOfferFromASIN then fetches each ASIN's offers in turn and maps them to AmazonItemOffers.
 * Both go through Get, which adds the stored token and a Signature Version 4 header, and through
 * Send, which turns every failure into SellingPartnerException; Check has to run first.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace common.spapi
{
    /// <summary>
    /// Amazon Selling Partner API（極東エンドポイント、Amazon.co.jp）
    /// </summary>
    public class clsSellingPartner
    {
        const string MARKETPLACE_ID = "A1VC38T7YXB528";
        const string REGION = "us-west-2";
        const string SERVICE = "execute-api";

        static readonly HttpClient objHttp = new HttpClient();
        static readonly string sTokenUrl = ConfigurationManager.AppSettings["TokenUrl"];
        static readonly string sEndpoint = ConfigurationManager.AppSettings["SpApiEndpoint"];

        string sClientId;
        string sClientSecret;
        string sAccessKey;
        string sSecretKey;
        string sRefreshToken;
        /// <summary>
        /// Set only by Check; Get sends it as a header and Sign also signs it, so both carry the
        /// same value.
        /// </summary>
        string sAccessToken;

        public clsSellingPartner(string _clientId, string _clientSecret, string _accessKey, string _secretKey, string _refreshToken)
        {
            sClientId = _clientId;
            sClientSecret = _clientSecret;
            sAccessKey = _accessKey;
            sSecretKey = _secretKey;
            sRefreshToken = _refreshToken;
        }

        #region 関数

        /// <summary>
        /// APIキーのチェック（アクセストークンの取得と、出品者の参加マーケットプレイスの取得）
        /// </summary>
        public async Task<(bool, string)> Check()
        {
            // If access_token is missing, _read throws inside Send, which reports it as
            // SellingPartnerException.
            sAccessToken = await Send(() => objHttp.PostAsync(sTokenUrl, new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "grant_type", "refresh_token" },
                    { "refresh_token", sRefreshToken },
                    { "client_id", sClientId },
                    { "client_secret", sClientSecret }
                })),
                json => json.GetProperty("access_token").GetString());

            string sResponse = await Get("/sellers/v1/marketplaceParticipations", json => json.GetRawText());

            // The flag is always true; every failure arrives as SellingPartnerException instead.
            return (true, sResponse);
        }

        /// <summary>
        /// ASINごとに全出品者の出品を取得する（中止されたらそこまでの分を返す）
        /// </summary>
        /// <param name="_asins">ASIN</param>
        /// <param name="_itemCondition">New / Used</param>
        /// <param name="_progress">取得済みの件数の通知</param>
        /// <param name="_token">中止</param>
        public async Task<List<AmazonItemOffers>> GetItemOfferFromASIN(List<string> _asins, string _itemCondition, Action<int> _progress, CancellationToken _token)
        {
            List<AmazonItemOffers> lstItemOffers = new List<AmazonItemOffers>();

            _progress(0);
            foreach (string sAsin in _asins)
            {
                // Cancellation is seen only between ASINs and the request in flight finishes, so a
                // stop after the first of two ASINs still returns one result.
                if (_token.IsCancellationRequested)
                {
                    break;
                }

                // Each entry is requested as given, duplicates included; one failed request throws
                // out of the loop and the results gathered so far are lost.
                lstItemOffers.Add(await Get(string.Format("/products/pricing/v0/items/{0}/offers?MarketplaceId={1}&ItemCondition={2}", sAsin, MARKETPLACE_ID, _itemCondition), json =>
                {
                    JsonElement payload = json.GetProperty("payload");

                    // Missing fields fall back to the requested ASIN and condition; a missing
                    // offer field becomes "", 0 or false, and a missing Offers array becomes an
                    // empty list.
                    return new AmazonItemOffers
                    {
                        ASIN = Find(payload, "ASIN")?.GetString() ?? sAsin,
                        ItemCondition = Find(payload, "ItemCondition")?.GetString() ?? _itemCondition,
                        Offers = Find(payload, "Offers")?.EnumerateArray().Select(o => new AmazonOffer
                        {
                            SellerId = Find(o, "SellerId")?.GetString() ?? "",
                            SubCondition = Find(o, "SubCondition")?.GetString() ?? "",
                            ListingPrice = Find(o, "ListingPrice", "Amount")?.GetDecimal() ?? 0,
                            Shipping = Find(o, "Shipping", "Amount")?.GetDecimal() ?? 0,
                            PointsNumber = Find(o, "Points", "PointsNumber")?.GetInt32() ?? 0,
                            IsPrime = Find(o, "PrimeInformation", "IsPrime")?.GetBoolean() ?? false,
                            ShipsFrom = Find(o, "ShipsFrom", "Country")?.GetString() ?? ""
                        }).ToList() ?? new List<AmazonOffer>()
                    };
                }));

                // Reports the running count, e.g. 1 then 2 for two ASINs, after the 0 sent at the
                // start.
                _progress(lstItemOffers.Count);
            }

            return lstItemOffers;
        }

        /// <summary>
        /// アクセストークンを付け、署名（AWS Signature Version 4）したGET
        /// </summary>
        private Task<T> Get<T>(string _path, Func<JsonElement, T> _read)
        {
            return Send(() =>
            {
                HttpRequestMessage objRequest = new HttpRequestMessage(HttpMethod.Get, sEndpoint + _path);
                objRequest.Headers.Add("x-amz-access-token", sAccessToken);
                Sign(objRequest);

                return objHttp.SendAsync(objRequest);
            }, _read);
        }

        /// <summary>
        /// AWS Signature Version 4 の署名（host、x-amz-access-token、x-amz-date に署名する）
        /// </summary>
        private void Sign(HttpRequestMessage _request)
        {
            Uri objUri = _request.RequestUri;
            // Basic ISO form in UTC; its first eight characters, the day, begin both the
            // credential scope and the key chain.
            string sTime = DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
            string sScope = string.Join("/", sTime.Substring(0, 8), REGION, SERVICE, "aws4_request");
            // Parameters are sorted ordinally but not re-encoded, e.g.
            // MarketplaceId=X&ItemCondition=New becomes ItemCondition=New&MarketplaceId=X.
            string sQuery = string.Join("&", objUri.Query.TrimStart('?').Split('&').Where(s => s != "").OrderBy(s => s, StringComparer.Ordinal));
            // The three header lines are lowercase and in alphabetical order, matching the
            // SignedHeaders list. The payload hash is the hash of an empty body, since a GET sends
            // none.
            string sCanonical = string.Format("GET\n{0}\n{1}\nhost:{2}\nx-amz-access-token:{3}\nx-amz-date:{4}\n\nhost;x-amz-access-token;x-amz-date\n{5}",
                objUri.AbsolutePath, sQuery, objUri.Authority, sAccessToken, sTime, Hash(""));

            byte[] bytKey = Encoding.UTF8.GetBytes("AWS4" + sSecretKey);
            // HMAC-SHA256 is chained from "AWS4" plus the secret over the day, region, service and
            // aws4_request; the last round signs the string to sign, so bytKey ends as the
            // signature.
            foreach (string sData in new[] { sTime.Substring(0, 8), REGION, SERVICE, "aws4_request", "AWS4-HMAC-SHA256\n" + sTime + "\n" + sScope + "\n" + Hash(sCanonical) })
            {
                bytKey = new HMACSHA256(bytKey).ComputeHash(Encoding.UTF8.GetBytes(sData));
            }

            // This must carry the same sTime that was signed, or the signature no longer matches.
            _request.Headers.Add("x-amz-date", sTime);
            _request.Headers.TryAddWithoutValidation("Authorization", string.Format("AWS4-HMAC-SHA256 Credential={0}/{1}, SignedHeaders=host;x-amz-access-token;x-amz-date, Signature={2}",
                sAccessKey, sScope, string.Concat(bytKey.Select(b => b.ToString("x2")))));
        }

        /// <summary>
        /// SHA-256（16進）
        /// </summary>
        private static string Hash(string _text)
        {
            return string.Concat(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(_text)).Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// 送信して応答のJSONを読む。失敗はすべて SellingPartnerException にする
        /// </summary>
        private static async Task<T> Send<T>(Func<Task<HttpResponseMessage>> _send, Func<JsonElement, T> _read)
        {
            try
            {
                using (HttpResponseMessage objResponse = await _send())
                {
                    if (!objResponse.IsSuccessStatusCode)
                    {
                        // The message is just the numeric status, e.g. 403 gives "403".
                        throw new SellingPartnerException(((int)objResponse.StatusCode).ToString());
                    }

                    // _read runs before the document is disposed and must copy values out, because
                    // the document's JsonElements cannot be used afterwards.
                    using (JsonDocument json = JsonDocument.Parse(await objResponse.Content.ReadAsStringAsync()))
                    {
                        return _read(json.RootElement);
                    }
                }
            }
            catch (Exception ex) when (!(ex is SellingPartnerException))
            {
                // The filter lets the status exception through unchanged; network, parse and _read
                // errors are rewrapped with only their message.
                throw new SellingPartnerException(ex.Message);
            }
        }

        /// <summary>
        /// 入れ子になったJSONの値（ないときは null）
        /// </summary>
        private static JsonElement? Find(JsonElement _json, params string[] _names)
        {
            foreach (string sName in _names)
            {
                // Stops at the first level that is not an object or lacks the name, e.g. Find(o,
                // "ListingPrice", "Amount") with no ListingPrice gives null.
                if (_json.ValueKind != JsonValueKind.Object || !_json.TryGetProperty(sName, out _json))
                {
                    return null;
                }
            }
            return _json;
        }

        #endregion
    }
}
