// Stands in for the backend's order history, order details and cancellation services: everything is
// read back from what the app uploaded to the blob store at the locations OrderStarter handed out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public partial class MainApi
    {
        private int Status(string name) => _catalogue.OrderStatus.TryGetValue(name, out var value) ? value : 0;

        private class PlacedOrder
        {
            public OrderStart Start;
            public string OrderText;
            public DateTime Placed;
            public List<(string Guid, string Id, int FulfillmentType, string Description)> Items = new List<(string, string, int, string)>();
            public HashSet<string> Cancelled = new HashSet<string>();
        }

        /// <summary>The order as started and, once placed, as uploaded (the order file in its folder).</summary>
        private async Task<PlacedOrder> ReadOrder(string orderId)
        {
            var start = await ReadStart(orderId);
            if (start == null) return null;
            var order = new PlacedOrder { Start = start };
            var blob = (await _blobs.List(BlobStore.Orders, orderId + "/")).FirstOrDefault();
            if (blob.Name == null) return order;

            order.OrderText = await _blobs.ReadText(BlobStore.Orders, blob.Name);
            order.Placed = blob.Modified?.UtcDateTime ?? start.Created;
            order.Items = OrderItems(order.OrderText);
            var cancelled = await _blobs.ReadText(BlobStore.Records, "cancellations/" + orderId + ".json");
            if (cancelled != null) order.Cancelled = JsonConvert.DeserializeObject<HashSet<string>>(cancelled);
            return order;
        }

        private static List<(string, string, int, string)> OrderItems(string orderText)
        {
            var items = new List<(string, string, int, string)>();
            if (OrderXml.IsXml(orderText))
            {
                foreach (var e in XDocument.Parse(orderText).Descendants("OrderItem"))
                    items.Add(((string)e.Attribute("GUID"), (string)e.Attribute("ID"), (int?)e.Attribute("FulfillmentType") ?? 0, (string)e.Element("Description")));
                return items;
            }
            var json = JObject.Parse(orderText);
            foreach (var item in json["OrderItems"] as JArray ?? new JArray())
                items.Add(((string)item["GUID"], (string)item["ID"], (int?)item["FulfillmentType"] ?? 0, (string)item["Description"]));
            return items;
        }

        private int OrderStatusOf(PlacedOrder order)
        {
            if (order.OrderText == null) return Status("NotProcessed");
            if (order.Items.Count > 0 && order.Items.All(i => order.Cancelled.Contains(i.Id))) return Status("Cancelled");
            return Status("Received");
        }

        private async Task<string> PreviewPath(string orderId)
        {
            var name = orderId + "/" + orderId + ".jpg";
            return await _blobs.Exists(BlobStore.Assets, name) ? await _blobs.ReadUrl(BlobStore.Assets, name) : string.Empty;
        }

        private async Task<string> PaymentData(string orderId)
            => await _blobs.ReadText(BlobStore.Records, "payments/" + orderId + ".json");

        /// <summary>The client's placed orders, newest first.</summary>
        private async Task<IResult> Orders(HttpContext context, JObject body)
        {
            var clientId = body.Str("ClientId", "ClientID");
            if (clientId.Length == 0)
                return Wire.Bad("ClientId is required.");

            var orders = new List<(DateTime Placed, object Wire)>();
            foreach (var marker in await _blobs.List(BlobStore.Records, "clients/" + clientId + "/"))
            {
                var order = await ReadOrder(marker.Name.Substring(marker.Name.LastIndexOf('/') + 1));
                if (order?.OrderText == null) continue;
                orders.Add((order.Placed, new
                {
                    OrderId = order.Start.OrderId,
                    CreationDateTime = order.Placed,
                    PreviewPath = await PreviewPath(order.Start.OrderId),
                    Status = OrderStatusOf(order),
                }));
            }
            return Wire.Json(new { Orders = orders.OrderByDescending(o => o.Placed).Select(o => o.Wire) });
        }

        private async Task<(PlacedOrder Order, IResult Error)> OrderFor(JObject body)
        {
            var orderId = body.Str("OrderId");
            if (orderId.Length == 0) return (null, Wire.Bad("OrderId is required."));
            var order = await ReadOrder(orderId);
            if (order == null) return (null, Wire.NotFound("No such order: " + orderId));
            var clientId = body.Str("ClientId", "ClientID");
            if (clientId.Length > 0 && !string.Equals(clientId, order.Start.ClientId, StringComparison.OrdinalIgnoreCase))
                return (null, Wire.NotFound("No such order: " + orderId));
            return (order, null);
        }

        /// <summary>Status, preview, the order as TPXXML and the payment as a JSON string.</summary>
        private async Task<IResult> OrderDetails(HttpContext context, JObject body)
        {
            var (order, error) = await OrderFor(body);
            if (error != null) return error;
            var id = order.Start.OrderId;
            return Wire.Json(new
            {
                Order = new
                {
                    OrderId = id,
                    CreationDateTime = order.OrderText == null ? order.Start.Created : order.Placed,
                    PreviewPath = await PreviewPath(id),
                    Status = OrderStatusOf(order),
                    OrderData = order.OrderText == null ? null : OrderXml.FromJson(WithItemStatus(order)),
                    PaymentData = await PaymentData(id),
                }
            });
        }

        /// <summary>The placed order with the status of its cancelled items.</summary>
        private string WithItemStatus(PlacedOrder order)
        {
            if (order.Cancelled.Count == 0 || OrderXml.IsXml(order.OrderText)) return order.OrderText;
            var json = JsonConvert.DeserializeObject<JObject>(order.OrderText, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            foreach (var item in (json["OrderItems"] as JArray ?? new JArray()).OfType<JObject>())
                if (order.Cancelled.Contains((string)item["ID"])) item["Status"] = Status("Cancelled");
            return json.ToString(Formatting.None);
        }

        private async Task<IResult> PaymentDetails(HttpContext context, JObject body)
        {
            var (order, error) = await OrderFor(body);
            if (error != null) return error;
            return Wire.Json(new { Order = new { OrderId = order.Start.OrderId, PaymentData = await PaymentData(order.Start.OrderId) } });
        }

        private bool Cancellable(PlacedOrder order, string itemId)
        {
            var tenant = _catalogue.GetTenant(order.Start.Tenant);
            return tenant.OrderCancellation && order.OrderText != null && !order.Cancelled.Contains(itemId)
                && OrderStatusOf(order) == Status("Received");
        }

        /// <summary>The order's items grouped by fulfilment type, each with its status and whether it can
        /// still be cancelled.</summary>
        private async Task<IResult> OrderItemDetails(HttpContext context, JObject body)
        {
            var (order, error) = await OrderFor(body);
            if (error != null) return error;
            var groups = order.Items.GroupBy(i => i.FulfillmentType).Select(g => new
            {
                FulfillmentType = g.Key,
                Items = g.Select(i => new
                {
                    GUID = i.Guid,
                    ID = i.Id,
                    i.Description,
                    Status = order.Cancelled.Contains(i.Id) ? Status("Cancelled") : Status("Received"),
                    IsCancellable = Cancellable(order, i.Id),
                }),
            });
            return Wire.Json(new { Order = new { OrderId = order.Start.OrderId, Status = OrderStatusOf(order), ItemGroup = groups } });
        }

        /// <summary>Cancels the named items (ids like "M..._01") that can still be cancelled.</summary>
        private async Task<IResult> CancelOrderItems(HttpContext context, JObject body)
        {
            var (order, error) = await OrderFor(body);
            if (error != null) return error;
            var requested = (body.Get("ItemIds") as JArray ?? new JArray()).Select(t => t.ToString()).ToList();
            var cancel = requested.Where(id => order.Items.Any(i => i.Id == id) && Cancellable(order, id)).ToList();
            if (cancel.Count == 0)
                return Wire.Bad("None of the items can be cancelled.");

            order.Cancelled.UnionWith(cancel);
            await _blobs.WriteText(BlobStore.Records, "cancellations/" + order.Start.OrderId + ".json", JsonConvert.SerializeObject(order.Cancelled));
            return Wire.Json(new { OrderId = order.Start.OrderId, Cancelled = cancel, Status = OrderStatusOf(order) });
        }
    }
}
