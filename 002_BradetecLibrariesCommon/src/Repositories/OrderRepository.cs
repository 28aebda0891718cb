/*
 * Builds a fixed list of sample orders on every call instead of reading stored data. The four
 * orders have different statuses and creation dates set relative to the current time. All four
 * share one list of two items.
 */
using System;
using System.Collections.Generic;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models.Order;
using OrderStatus = Bradetec.Libraries.Common.Enumerations.OrderStatus;
using System.Threading.Tasks;

namespace Bradetec.Libraries.Common.Repositories
{
    public partial class OrderRepository : IOrderRepository
    {
        public Task<List<Order>> GetOrders()
        {
            // One list instance is assigned to every order, so changing the items of one order
            // changes them for all four.
            List<OrderItem> orderItems = new List<OrderItem>()
            {
                new OrderItem()
                {
                    Sku = "4x6 prints Glossy White Border",
                    Quantity = 1,
                    TotalPrice = 2.17
                },
                new OrderItem()
                {
                    Sku = "12x16 canvas Red Border",
                    Quantity = 1,
                    TotalPrice = 98.17
                }
            };

            List<Order> orders = new List<Order>()
            {
                new Order()
                {
                    // Dates are computed from DateTime.Now on each call, so they move forward with
                    // the clock. The other orders are 4, 2 and 20 days older.
                    CreationDate = DateTime.Now,
                    RollId = "Y8K9D3JJ721",
                    Status = OrderStatus.Submitted,
                    Items = orderItems
                },
                new Order()
                {
                    CreationDate = DateTime.Now.AddDays(-4),
                    RollId = "PP39GH129JK",
                    Status = OrderStatus.Completed,
                    Items = orderItems
                },
                new Order()
                {
                    CreationDate = DateTime.Now.AddDays(-2),
                    RollId = "MM2AGH996AC",
                    Status = OrderStatus.Completed,
                    Items = orderItems
                },
                new Order()
                {
                    CreationDate = DateTime.Now.AddDays(-20),
                    RollId = "Y1Z34BB92BP",
                    Status = OrderStatus.Cancelled,
                    Items = orderItems
                },
            };



            // A new list is built per call, so callers can change it without affecting later
            // calls.
            return Task.FromResult(orders);
        }
    }
}
