/*
 * Wraps the calls made to the order REST service: posting an order-pull request, sending an order
 * acknowledgement, validating and listing locations, fetching lookup values and downloading SKU
 * images. Each method creates its own HttpClient. The root is the saved or passed API URL, or
 * baseAddress when that is empty, with the fixed API path appended if it is absent. Credentials
 * travel as headers beside a JSON body, as form fields beside a JSON RequestBody field, or as
 * prefixed query-string parameters. The parameterless constructor leaves appSetting and
 * baseAddress null, so methods that read them need the two-argument one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syviza.Notification.Data;
using Syviza.Notification.Helper;
using Syviza.Notification.Interface;

namespace Syviza.Notification
{
    public class HttpRequest
    {
        /// <summary>
        /// Fallback root taken from IConfiguration.BaseAddress, used when the saved or passed API
        /// URL is empty.
        /// </summary>
        private readonly string baseAddress;
        private const string API_PATH = "/RestWS/api/eretail/v1/";
        private readonly AppSetting appSetting;

        public HttpRequest() { }
        public HttpRequest(IConfiguration configuration, AppSetting appSetting) : this()
        {
            this.baseAddress = configuration.BaseAddress;
            this.appSetting = appSetting;    
        }

        public async Task<OrderResponse> OrdePull(OrderPullRequest orderPullRequest)
        {
            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
                httpClient.DefaultRequestHeaders.Add("ApiOwner", appSetting.AppOwner);
                httpClient.DefaultRequestHeaders.Add("ApiKey", appSetting.AppKey);

                var url = string.IsNullOrEmpty(appSetting.ApiUrl) ? baseAddress : appSetting.ApiUrl;
                // Contains rather than EndsWith, so a URL that already includes the API path
                // anywhere is used unchanged.
                if (!url.Contains(API_PATH))
                {
                    url += API_PATH;
                }

                httpClient.BaseAddress = new Uri(url);

                // The body is the request serialised as JSON; the credentials go only in the
                // headers set above.
                var stringContent = new StringContent(orderPullRequest.ToJson(), System.Text.Encoding.UTF8, "application/json");

                var response = await httpClient.PostAsync("order/storeShipOrder", stringContent);

                // Any non-2xx status throws HttpRequestException, so callers get an exception
                // rather than a null result.
                response.EnsureSuccessStatusCode();

                return await response.Content.ReadAsAsync<OrderResponse>();
            }
        }

        /// <summary>
        /// Downloads from an absolute URL with no credentials or base address and returns the raw
        /// bytes. A non-success status throws.
        /// </summary>
        public async Task<byte[]> GetSkumage(string url)
        {
            using (var httpClient = new HttpClient())
            {                
                using (var response = await httpClient.GetAsync(url))
                {
                    response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsByteArrayAsync();
                }
            }
        }

        public async Task<LocationValidateResponse> ValidateConfiguration(string apiUrl, string apiOwner, string apiKey, string locationCode, string orgCode, string zipcode)
        {
            using (var httpClient = new HttpClient())
            {
                // Form-encoded body: the credentials are plain fields, and the location code,
                // organisation and pin code are serialised together into one RequestBody JSON
                // field.
                var formContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("ApiOwner", apiOwner),
                    new KeyValuePair<string, string>("ApiKey", apiKey),
                    new KeyValuePair<string, string>("RequestBody", new LocationValidateRequest
                    {
                        LocCode = locationCode,
                        OrgId = orgCode,
                        PinCode = zipcode
                    }.ToJson()),
                    });

                // Uses the apiUrl argument instead of the saved setting, so URL values can be
                // checked without going through appSetting.
                var url = string.IsNullOrEmpty(apiUrl) ? baseAddress : apiUrl;
                if (!url.Contains(API_PATH))
                {
                    url += API_PATH;
                }

                httpClient.BaseAddress = new Uri(url);
                httpClient.DefaultRequestHeaders.Add("Accept", "application/json");

                using (var response = await httpClient.PostAsync("order/validateLocation", formContent))
                {
                    response.EnsureSuccessStatusCode();

                    return await response.Content.ReadAsAsync<LocationValidateResponse>();                    
                }
            }
        }

        public async Task<Dictionary<string, string>> GetLocations(string apiUrl, string apiKey, string apiOwner, string orgId)
        {
            // Every map returned contains the "0" placeholder first; locations are added after it
            // in name order.
            var locations = new Dictionary<string, string> { { "0", "--Select Location--" } };
            using (var httpClient = new HttpClient())
            {
                var formContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("pApiOwner", apiOwner),
                    new KeyValuePair<string, string>("pApiKey", apiKey),
                    new KeyValuePair<string, string>("pOrgId", orgId),
                });

                // The form encoder is used only to produce an escaped query string such as
                // pApiOwner=a&pApiKey=b&pOrgId=c.
                var queryString = formContent.ReadAsStringAsync().Result;

                var url = string.IsNullOrEmpty(apiUrl) ? baseAddress : apiUrl;
                if (!url.Contains(API_PATH))
                {
                    url += API_PATH;
                }

                httpClient.BaseAddress = new Uri(url);
                httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
                var response = await httpClient.GetAsync("order/fetchLocationList" + "?" + queryString);
                response.EnsureSuccessStatusCode();

                var taskResponse = await response.Content.ReadAsAsync<LocationReponse>();
                // Only a 200 response adds locations; any other 2xx code returns just the
                // placeholder. Each element's code and name come from the Value of its first item.
                // Dictionary.Add throws if a code repeats or equals "0".
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    taskResponse.LocationLst.Select(x => new { LocCode = x.FirstOrDefault().Value.LocCode, LocName = x.FirstOrDefault().Value.LocName })
                              .OrderBy(x => x.LocName).ToList().ForEach(x => locations.Add(x.LocCode, x.LocName));

                return locations;
            }
        }

        public async Task<OrderPushResponse> OrdePush(OrderPush orderPush)
        {
            using (var httpClient = new HttpClient())
            {
                // Same form layout as ValidateConfiguration, but the credentials come from
                // appSetting and RequestBody holds the serialised orderPush.
                var formContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("ApiOwner", appSetting.AppOwner),
                    new KeyValuePair<string, string>("ApiKey", appSetting.AppKey),
                    new KeyValuePair<string, string>("RequestBody", orderPush.ToJson()),
                });

                var url = string.IsNullOrEmpty(appSetting.ApiUrl) ? baseAddress : appSetting.ApiUrl;
                if (!url.Contains(API_PATH))
                {
                    url += API_PATH;
                }

                httpClient.BaseAddress = new Uri(url);
                httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
                var response = await httpClient.PostAsync("order/ackResponseV2", formContent);
                response.EnsureSuccessStatusCode();

                return await response.Content.ReadAsAsync<OrderPushResponse>();
            }
        }
        /// <summary>
        /// Synchronous, unlike the other calls: it blocks on Result for both the post and the read.
        /// It returns null instead of throwing when the status is not successful.
        /// </summary>
        public LookupResponse getResonCodes()
        {
            LookupResponse dataObjects = null;
            
            using (var httpClient = new HttpClient())
            {
                var url = string.IsNullOrEmpty(appSetting.ApiUrl) ? baseAddress : appSetting.ApiUrl;
                if (!url.Contains(API_PATH))
                {
                    url += API_PATH;
                }

                httpClient.BaseAddress = new Uri(url);
                httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
                httpClient.DefaultRequestHeaders.Add("ApiOwner", appSetting.AppOwner);
                httpClient.DefaultRequestHeaders.Add("ApiKey", appSetting.AppKey);
                var stringContent = new StringContent(new GetLookUp().ToJson(), System.Text.Encoding.UTF8, "application/json");

                var response = httpClient.PostAsync("common/lookUpValue", stringContent).Result;

                if (response.IsSuccessStatusCode)
                {
                    var content = response.Content;
                    dataObjects = content.ReadAsAsync<LookupResponse>().Result;
                    Console.WriteLine(dataObjects);
                }
            }

            return dataObjects;
        }
    }
}
