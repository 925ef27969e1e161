/*
 * Defines the JSON data contracts used by the notification client. Four request types
 * (OrderPullRequest, OrderPush, LocationValidateRequest and GetLookUp) serialize themselves
 * through ToJson. The five response types (OrderResponse, OrderPushResponse,
 * LocationValidateResponse, LookupResponse and LocationReponse) are filled by Newtonsoft.Json and
 * each wraps a responseCode and responseMessage around its payload. Each JsonProperty name is the
 * exact key written and matched, so changing one changes the wire format. Every scalar field is a
 * string, including quantities, amounts, dates and flags, so any numeric or date parsing is left
 * to the caller.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Syviza.Notification.Data
{
    /// <summary>
    /// One line of an order, nested in OrderList.Items. It holds SKU data and the quantity
    /// breakdown (ordered, cancelled, shipped, returned and committed), plus unit price, discount
    /// and tax, each as text such as "2" or "149.00".
    /// </summary>
    public class Item
    {
        [JsonProperty("lineno")]
        public string Lineno { get; set; }

        [JsonProperty("sku")]
        public string Sku { get; set; }

        [JsonProperty("skuName")]
        public string SkuName { get; set; }

        [JsonProperty("imageUrl")]
        public string ImageUrl { get; set; }

        [JsonProperty("extlineno")]
        public string Extlineno { get; set; }

        /// <summary>
        /// Quantities arrive as strings, so arithmetic such as ordered minus cancelled needs
        /// parsing first, for example "5" and "2" giving 3.
        /// </summary>
        [JsonProperty("orderQty")]
        public string OrderQty { get; set; }

        [JsonProperty("cancelledQty")]
        public string CancelledQty { get; set; }

        [JsonProperty("shippedQty")]
        public string ShippedQty { get; set; }

        [JsonProperty("returnQty")]
        public string ReturnQty { get; set; }

        /// <summary>
        /// The key is spelled commitedQty here; the attribute, not the property name, decides the
        /// JSON key, so keep the two in step if either is edited.
        /// </summary>
        [JsonProperty("commitedQty")]
        public string CommitedQty { get; set; }

        [JsonProperty("unitPrice")]
        public string UnitPrice { get; set; }

        [JsonProperty("discountAmt")]
        public string DiscountAmt { get; set; }

        [JsonProperty("taxAmount")]
        public string TaxAmount { get; set; }
    }

    /// <summary>
    /// Reply whose locationLst is an array of dictionaries from string keys to LocationLst. For
    /// example, [{"a":{"LocCode":"L1"}}] yields one dictionary whose key "a" maps to a LocationLst
    /// with LocCode "L1".
    /// </summary>
    public class LocationReponse
    {
        [JsonProperty("responseCode")]
        public string ResponseCode { get; set; }

        [JsonProperty("responseMessage")]
        public string ResponseMessage { get; set; }

        [JsonProperty("locationLst")]
        public Dictionary<string, LocationLst>[] LocationLst { get; set; }
    }

    /// <summary>
    /// Reply to a location check; requestStatus is a nested object holding only errorDesc, and it
    /// stays null when the reply omits that key.
    /// </summary>
    public class LocationValidateResponse
    {
        [JsonProperty("responseCode")]
        public string ResponseCode { get; set; }

        [JsonProperty("responseMessage")]
        public string ResponseMessage { get; set; }

        [JsonProperty("requestStatus")]
        public RequestStatus RequestStatus { get; set; }
    }
    /// <summary>
    /// Location check request whose keys are PascalCase, unlike most keys in this file, so ToJson
    /// writes {"OrgId":...,"LocCode":...,"PinCode":...} in declaration order.
    /// </summary>
    public class LocationValidateRequest
    {
        [JsonProperty("OrgId")]
        public string OrgId { get; set; }

        [JsonProperty("LocCode")]
        public string LocCode { get; set; }
        [JsonProperty("PinCode")]
        public string PinCode { get; set; }
        /// <summary>
        /// Default serializer settings are used, so an unset property is written as null rather
        /// than left out.
        /// </summary>
        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
    /// <summary>
    /// One order inside OrderResponse, carrying identifiers, status, dates, payment and currency
    /// data, shipping and billing contacts, charges, discounts, gift and custom fields, and its
    /// Item lines.
    /// </summary>
    public class OrderList
    {
        [JsonProperty("orderLocation")]
        public string OrderLocation { get; set; }

        [JsonProperty("orderSourceName")]
        public string OrderSourceName { get; set; }

        [JsonProperty("orderId")]
        public string OrderId { get; set; }

        [JsonProperty("orderNo")]
        public string OrderNo { get; set; }

        [JsonProperty("paymentMethod")]
        public string PaymentMethod { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("orderDate")]
        public string OrderDate { get; set; }

        [JsonProperty("orderAmount")]
        public string OrderAmount { get; set; }

        [JsonProperty("orderCurrency")]
        public string OrderCurrency { get; set; }

        [JsonProperty("conversionRate")]
        public string ConversionRate { get; set; }

        [JsonProperty("customerName")]
        public string CustomerName { get; set; }

        [JsonProperty("shipAddress1")]
        public string ShipAddress1 { get; set; }

        [JsonProperty("shipAddress2")]
        public string ShipAddress2 { get; set; }

        [JsonProperty("shipAddress3")]
        public string ShipAddress3 { get; set; }

        [JsonProperty("shipCity")]
        public string ShipCity { get; set; }

        [JsonProperty("shipState")]
        public string ShipState { get; set; }

        [JsonProperty("shipCountry")]
        public string ShipCountry { get; set; }

        [JsonProperty("shipPincode")]
        public string ShipPincode { get; set; }

        [JsonProperty("shipPhone1")]
        public string ShipPhone1 { get; set; }

        [JsonProperty("shipPhone2")]
        public string ShipPhone2 { get; set; }

        [JsonProperty("shipEmail1")]
        public string ShipEmail1 { get; set; }

        [JsonProperty("shipEmail2")]
        public string ShipEmail2 { get; set; }

        [JsonProperty("billName")]
        public string BillName { get; set; }

        [JsonProperty("billAddress1")]
        public string BillAddress1 { get; set; }

        [JsonProperty("billAddress2")]
        public string BillAddress2 { get; set; }

        [JsonProperty("billAddress3")]
        public string BillAddress3 { get; set; }

        [JsonProperty("billCity")]
        public string BillCity { get; set; }

        [JsonProperty("billState")]
        public string BillState { get; set; }

        [JsonProperty("billCountry")]
        public string BillCountry { get; set; }

        [JsonProperty("billPincode")]
        public string BillPincode { get; set; }

        [JsonProperty("billPhone1")]
        public string BillPhone1 { get; set; }

        [JsonProperty("billPhone2")]
        public string BillPhone2 { get; set; }

        [JsonProperty("billEmail1")]
        public string BillEmail1 { get; set; }

        [JsonProperty("billEmail2")]
        public string BillEmail2 { get; set; }

        [JsonProperty("orderRemarks")]
        public string OrderRemarks { get; set; }

        [JsonProperty("shippingCharges")]
        public string ShippingCharges { get; set; }

        [JsonProperty("handlingCharge2")]
        public string HandlingCharge2 { get; set; }

        [JsonProperty("storeCredit")]
        public string StoreCredit { get; set; }

        [JsonProperty("isVerifiedOrder")]
        public string IsVerifiedOrder { get; set; }

        [JsonProperty("isOnHold")]
        public string IsOnHold { get; set; }

        [JsonProperty("giftvoucher")]
        public string Giftvoucher { get; set; }

        [JsonProperty("otherDiscount")]
        public string OtherDiscount { get; set; }

        [JsonProperty("discountCode")]
        public string DiscountCode { get; set; }

        [JsonProperty("cancelRemark")]
        public string CancelRemark { get; set; }

        [JsonProperty("isGiftwrap")]
        public string IsGiftwrap { get; set; }

        [JsonProperty("giftwrapMsg")]
        public string GiftwrapMsg { get; set; }

        [JsonProperty("deliverySlot")]
        public string DeliverySlot { get; set; }

        /// <summary>
        /// The keys customDataFeld1 to customDataFeld5 are spelled this way on the wire;
        /// deserialization fills these only while the spelling matches.
        /// </summary>
        [JsonProperty("customDataFeld1")]
        public string CustomDataFeld1 { get; set; }

        [JsonProperty("customDataFeld2")]
        public string CustomDataFeld2 { get; set; }

        [JsonProperty("customDataFeld3")]
        public string CustomDataFeld3 { get; set; }

        [JsonProperty("customDataFeld4")]
        public string CustomDataFeld4 { get; set; }

        [JsonProperty("customDataFeld5")]
        public string CustomDataFeld5 { get; set; }

        [JsonProperty("discountAmount")]
        public string DiscountAmount { get; set; }

        [JsonProperty("taxAmount")]
        public string TaxAmount { get; set; }

        [JsonProperty("updatedDate")]
        public string UpdatedDate { get; set; }

        [JsonProperty("mode")]
        public string Mode { get; set; }

        /// <summary>
        /// This key is PascalCase while its neighbours are camelCase; the attribute value is what
        /// gets matched.
        /// </summary>
        [JsonProperty("IsReplacementOrder")]
        public string IsReplacementOrder { get; set; }

        [JsonProperty("originalOrderno")]
        public string OriginalOrderno { get; set; }

        [JsonProperty("orderSource")]
        public string OrderSource { get; set; }

        [JsonProperty("orderType")]
        public string OrderType { get; set; }

        /// <summary>
        /// Items stays null, not empty, when a reply has no items key, so loops over it need a null
        /// check.
        /// </summary>
        [JsonProperty("items")]
        public Item[] Items { get; set; }

        [JsonProperty("codcharge")]
        public string Codcharge { get; set; }


        /// <summary>
        /// The property name is lowercase, but only the attribute name affects the JSON.
        /// </summary>
        [JsonProperty("landmark")]
        public string landmark { get; set; }
    }

    /// <summary>
    /// Parameters for pulling orders; ToJson sends them as one flat JSON object.
    /// </summary>
    public class OrderPullRequest
    {

        /// <summary>
        /// The constructor gives empty dates and ackType "0" and leaves OrderLocation null. For
        /// example, new OrderPullRequest { OrderLocation = "L1" }.ToJson() gives
        /// {"fromDate":"","toDate":"","orderLocation":"L1","ackType":"0"}.
        /// </summary>
        public OrderPullRequest()
        {
            FromDate = "";
            ToDate = "";
            AckType = "0";
        }
        [JsonProperty("fromDate")]
        public string FromDate { get; set; }

        [JsonProperty("toDate")]
        public string ToDate { get; set; }

        [JsonProperty("orderLocation")]
        public string OrderLocation { get; set; }

        [JsonProperty("ackType")]
        public string AckType { get; set; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// One location entry with code, name and external code; these are the dictionary values inside
    /// LocationReponse.LocationLst.
    /// </summary>
    public class LocationLst
    {

        [JsonProperty("LocCode")]
        public string LocCode { get; set; }

        [JsonProperty("LocName")]
        public string LocName { get; set; }

        [JsonProperty("ExtLoccode")]
        public string ExtLoccode { get; set; }
    }

    /// <summary>
    /// Lookup request whose single field selects which lookup list is wanted.
    /// </summary>
    public class GetLookUp
    {
        /// <summary>
        /// Lookup code
        /// </summary>
        [JsonProperty("lkUpCode")]
        public string LkUpCode { get; set; }

        /// <summary>
        /// Constructor of get lookup
        /// </summary>
        public GetLookUp()
        {
            // A fresh instance therefore serializes as {"lkUpCode":"STREJRES"} unless the caller
            // overwrites LkUpCode.
            LkUpCode = "STREJRES";
        }

        /// <summary>
        /// Method to get json data
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// One acknowledgement line sent inside OrderPush. Its keys mix styles (orderlineno,
    /// order_Location, rejection_Reason, reason_Code) and are written exactly as given. The
    /// Mandatory and Optional notes are not enforced here, so any field left unset is serialized as
    /// null.
    /// </summary>
    public class OrderPushDetail
    {
        /// <summary>
        /// This is mandatory 
        /// </summary>
        [JsonProperty("orderNo")]
        public string OrderNo { get; set; }

        /// <summary>
        /// Mandatory If orderNo exist in Customer Order Detail. otherwise Null
        /// </summary>
        [JsonProperty("orderlineno")]
        public string OrderLineno { get; set; }


        /// <summary>
        /// This is mandatory 
        /// </summary>
        [JsonProperty("extlineno")]
        public string Extlineno { get; set; }


        /// <summary>
        /// Mandatory
        /// </summary>
        [JsonProperty("qty")]
        public string Qty { get; set; }

        /// <summary>
        /// Mandatory
        /// </summary>
        [JsonProperty("user")]
        public string User { get; set; }

        /// <summary>
        /// Mandatory
        /// </summary>
        [JsonProperty("order_Location")]
        public string OrderLocation { get; set; }

        /// <summary>
        /// This is mandatory 
        /// </summary>
        [JsonProperty("ackType")]
        public string AckType { get; set; }
        /// <summary>
        /// Optional
        /// </summary>
        [JsonProperty("rejection_Reason")]
        public string RejectionReason { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [JsonProperty("reason_Code")]
        public string reasonCode { get; set; }
    }

    public class OrderPush
    {
        /// <summary>
        /// Order Details
        /// </summary>
        [JsonProperty("orders")]
        public List<OrderPushDetail> Orders { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public OrderPush()
        {
            // Starting with an empty list lets callers Add details at once; with none added,
            // ToJson gives {"orders":[]} rather than {"orders":null}.
            Orders = new List<OrderPushDetail>();
        }

        /// <summary>
        /// To convert into json
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// Lookup reply; its entries arrive under the key response, and each LookupResponseDetail
    /// carries a key code, a description and six key values.
    /// </summary>
    public class LookupResponse
    {
        [JsonProperty("responseCode")]
        public string ResponseCode { get; set; }

        [JsonProperty("responseMessage")]
        public string ResponseMessage { get; set; }

        [JsonProperty("response")]
        public LookupResponseDetail[] ResponseDetails { get; set; }
    }

    /// <summary>
    /// Acknowledgement reply; per-line results arrive under responselist, and each names orderNo,
    /// orderlineno and order_Location with a status and remarks, which lets it be paired with the
    /// line that was sent.
    /// </summary>
    public class OrderPushResponse
    {
        [JsonProperty("responseCode")]
        public string ResponseCode { get; set; }

        [JsonProperty("responseMessage")]
        public string ResponseMessage { get; set; }

        [JsonProperty("responselist")]
        public OrderPushResponseDetail[] ResponseDetails { get; set; }
    }

    public class LookupResponseDetail
    {
        [JsonProperty("orgId")]
        public string OrgId { get; set; }

        [JsonProperty("lkUpCode")]
        public string LkUpCode { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("keyCode")]
        public string KeyCode { get; set; }

        [JsonProperty("key1")]
        public string Key1 { get; set; }

        [JsonProperty("key2")]
        public string Key2 { get; set; }

        [JsonProperty("key3")]
        public string Key3 { get; set; }

        [JsonProperty("key4")]
        public string Key4 { get; set; }

        [JsonProperty("key5")]
        public string Key5 { get; set; }

        [JsonProperty("key6")]
        public string Key6 { get; set; }
    }

    public class OrderPushResponseDetail
    {
        [JsonProperty("orderNo")]
        public string OrderNo { get; set; }

        [JsonProperty("orderlineno")]
        public string OrderLineno { get; set; }

        [JsonProperty("order_Location")]
        public string OrderLocation { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("remarks")]
        public string Remarks { get; set; }
    }

    /// <summary>
    /// Paged order reply; totalOrders, totalPages and currentPage are strings, so paging logic must
    /// parse them, for example "3" and "5" meaning page 3 of 5.
    /// </summary>
    public class OrderResponse
    {
        [JsonProperty("responseCode")]
        public string ResponseCode { get; set; }

        [JsonProperty("responseMessage")]
        public string ResponseMessage { get; set; }

        [JsonProperty("totalOrders")]
        public string TotalOrders { get; set; }

        [JsonProperty("totalPages")]
        public string TotalPages { get; set; }

        [JsonProperty("currentPage")]
        public string CurrentPage { get; set; }

        /// <summary>
        /// Each array element is a dictionary that can hold several orders; for example,
        /// [{"x":{...},"y":{...}}] yields one dictionary with two OrderList values.
        /// </summary>
        [JsonProperty("orderList")]
        public Dictionary<string, OrderList>[] OrderList { get; set; }
    }

    /// <summary>
    /// Holds only errorDesc, read from LocationValidateResponse.requestStatus.
    /// </summary>
    public class RequestStatus
    {
        [JsonProperty("errorDesc")]
        public string ErrorDesc { get; set; }
    }

}
