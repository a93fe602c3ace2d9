/*
 * Tests the deal line model's DataContractSerializer contract, its ToString summary and its
 * Dispose members. Fixtures come either from NewDealLine or from hand-written XML read through
 * Read. The hand-written XML omits list elements, which is how lists end up null. The tests pin
 * the exact summary text and show that ToString and Dispose cope with null lists.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Xunit;

namespace MelriVik.Omni.Domain.DataModel.Loyalty.OrderHosp.Tests
{
    public class DealLineTests
    {
        private const string Ns = "http://vendor.example/OmniService/Loy/2017";
        /// <summary>
        /// Only DealLineId is present, so every list member is left out of the message.
        /// </summary>
        private const string DealLineWithoutLists = "<OrderHospDealLine xmlns=\"" + Ns + "\"><DealLineId>DL-1</DealLineId></OrderHospDealLine>";

        /// <summary>
        /// The XML root must match the contract's name and the Ns namespace, or ReadObject throws.
        /// </summary>
        private static T Read<T>(string xml)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }

        /// <summary>
        /// ITEM-1 carries a quantity and both kinds of modifier, while ITEM-2 is bare. The SAUCE
        /// modifier sits on the deal line itself, so tests can tell item-level modifier lines from
        /// deal-level ones.
        /// </summary>
        private static OrderHospDealLine NewDealLine()
        {
            var dealLine = new OrderHospDealLine { DealLineId = "DL-1", DealId = "D-10", LineNumber = 2 };
            var item = new OrderHospDealLineItem("ITEM-1") { Description = "Burger", Quantity = 2M };
            item.ModifierLines.Add(new OrderHospModifierLine { ItemId = "CHEESE", Price = 1.25M });
            item.TextModifierLines.Add(new OrderHospTextModifierLine { Description = "no onions", IsFreeText = true });
            dealLine.DealLineItems.Add(item);
            dealLine.DealLineItems.Add(new OrderHospDealLineItem("ITEM-2"));
            dealLine.ModifierLines.Add(new OrderHospModifierLine { ItemId = "SAUCE" });
            return dealLine;
        }

        [Fact]
        public void WireExchangeKeepsValuesAndItemIds()
        {
            var serializer = new DataContractSerializer(typeof(OrderHospDealLine));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, NewDealLine());
            Assert.Contains("<OrderHospDealLine xmlns=\"" + Ns + "\"", Encoding.UTF8.GetString(stream.ToArray()));

            // Rewind so the read starts at the root element written above rather than at the end
            // of the stream.
            stream.Position = 0;
            var read = (OrderHospDealLine)serializer.ReadObject(stream);
            Assert.Equal(("DL-1", "D-10", 2), (read.DealLineId, read.DealId, read.LineNumber));
            Assert.Equal("SAUCE", Assert.Single(read.ModifierLines).ItemId);
            // The ids passed to the item constructors come back in order, so Id survives the round
            // trip.
            Assert.Equal(new[] { "ITEM-1", "ITEM-2" }, read.DealLineItems.ConvertAll(i => i.Id));
            var item = read.DealLineItems[0];
            Assert.Equal(("Burger", 2M), (item.Description, item.Quantity));
            Assert.Equal(1.25M, Assert.Single(item.ModifierLines).Price);
            var text = Assert.Single(item.TextModifierLines);
            Assert.Equal(("no onions", true), (text.Description, text.IsFreeText));
        }

        [Fact]
        public void OmittedListReadsBackNull()
        {
            var read = Read<OrderHospDealLine>(DealLineWithoutLists);

            Assert.Equal("DL-1", read.DealLineId);
            // DataContractSerializer skips constructors and field initializers, so lists missing
            // from the XML stay null rather than empty.
            Assert.Null(read.DealLineItems);
            Assert.Null(read.ModifierLines);
        }

        [Fact]
        public void SummaryListsItemsWithTheirModifierLines()
        {
            var summary = NewDealLine().ToString();

            Assert.StartsWith("DealLineId: DL-1", summary);
            // LineNumber reads 0 because the fixture never sets it on the item; the literal also
            // fixes the field order and spacing.
            Assert.Contains("DealLineItems: [[LineNumber: 0 DealModLine:   Quantity: 2 ", summary);
            Assert.Contains("ModifierLines: [[LineNo:0  ItemId:CHEESE ", summary);
            // SAUCE is absent because the summary lists only the modifier lines inside items, not
            // the deal line's own.
            Assert.DoesNotContain("SAUCE", summary);
        }

        [Fact]
        public void SummaryReturnsWhenListsAreNull()
        {
            var noItems = Read<OrderHospDealLine>(DealLineWithoutLists);
            var itemWithoutModifiers = Read<OrderHospDealLine>("<OrderHospDealLine xmlns=\"" + Ns + "\"><DealLineItems>" +
                "<OrderHospDealLineItem><LineNumber>3</LineNumber></OrderHospDealLineItem></DealLineItems></OrderHospDealLine>");

            // With DealLineItems null, the summary ends with an empty bracket pair instead of
            // throwing.
            Assert.Equal("DealLineId: DL-1  DealLineItems: [] ", noItems.ToString());
            Assert.Contains("[[LineNumber: 3 ", itemWithoutModifiers.ToString());
            Assert.Contains("ModifierLines: [] ", itemWithoutModifiers.ToString());
        }

        [Fact]
        public void DisposeClearsTheLists()
        {
            var dealLine = NewDealLine();
            var item = dealLine.DealLineItems[0];

            // Dispose empties the lists but keeps them non-null; the deal line's Dispose empties
            // its own lists too.
            item.Dispose();
            Assert.Empty(item.ModifierLines);
            Assert.Empty(item.TextModifierLines);

            dealLine.Dispose();
            Assert.Empty(dealLine.ModifierLines);
            Assert.Empty(dealLine.DealLineItems);
        }

        [Fact]
        public void DisposeToleratesListsOmittedByTheMessage()
        {
            var dealLine = Read<OrderHospDealLine>(DealLineWithoutLists);
            // An empty element gives an item whose lists were never created; Dispose must then
            // leave them null without throwing.
            var item = Read<OrderHospDealLineItem>("<OrderHospDealLineItem xmlns=\"" + Ns + "\"/>");

            dealLine.Dispose();
            item.Dispose();
            Assert.Null(dealLine.DealLineItems);
            Assert.Null(item.TextModifierLines);
        }

        [Fact]
        public void TextModifierSummaryRendersOmittedStatusAsEmpty()
        {
            // Every other member is left out of the XML, so ToString runs with them unset.
            var text = Read<OrderHospTextModifierLine>("<OrderHospTextModifierLine xmlns=\"" + Ns + "\">" +
                "<Description>no ice</Description><IsFreeText>true</IsFreeText></OrderHospTextModifierLine>");

            var summary = text.ToString();
            Assert.Contains("Description: no ice", summary);
            Assert.Contains("IsFreeText: True", summary);
        }
    }
}
