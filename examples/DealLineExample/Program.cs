/*
 * Builds a deal line with two items, each holding a priced modifier and a free-text modifier. It
 * writes the deal line to XML with DataContractSerializer and prints that XML, then reads it back
 * from the same stream and prints the copy's summary.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using MelriVik.Omni.Domain.DataModel.Loyalty.OrderHosp;

var dealLine = new OrderHospDealLine { DealLineId = "DL-1", DealId = "D-10", LineNumber = 1 };
foreach (var id in new[] { "ITEM-1", "ITEM-2" })
{
    var item = new OrderHospDealLineItem(id) { Description = "Burger " + id, Price = 9.50M };
    item.ModifierLines.Add(new OrderHospModifierLine { ItemId = "EXTRA-CHEESE", Price = 1.00M });
    item.TextModifierLines.Add(new OrderHospTextModifierLine { Description = "no onions", IsFreeText = true });
    dealLine.DealLineItems.Add(item);
}

var serializer = new DataContractSerializer(typeof(OrderHospDealLine));
using var stream = new MemoryStream();
serializer.WriteObject(stream, dealLine);
Console.WriteLine(Encoding.UTF8.GetString(stream.ToArray()));

// WriteObject leaves the stream at its end, so rewinding is needed before ReadObject can find the
// root element.
stream.Position = 0;
var readBack = (OrderHospDealLine)serializer.ReadObject(stream);
Console.WriteLine();
Console.WriteLine(readBack.ToString());
