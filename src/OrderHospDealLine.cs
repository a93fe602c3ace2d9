/*
 * Holds one deal line of a hospitality order for data contract serialization: the deal and line
 * identifiers, a line number, and two child lists of modifier lines and deal line items. Dispose
 * empties both lists without disposing their elements, and ToString builds its summary from each
 * item's own summary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelriVik.Omni.Domain.DataModel.Loyalty.OrderHosp
{
    [DataContract(Namespace = "http://vendor.example/OmniService/Loy/2017")]
    public class OrderHospDealLine: IDisposable
    {
        /// <summary>
        /// These defaults apply only to instances built with new; a DataContractSerializer skips
        /// constructors, so a deserialized line can have null lists, which is why Dispose checks
        /// for null.
        /// </summary>
        public OrderHospDealLine()
        {
            this.DealId = String.Empty;
            this.DealLineId = String.Empty;
            this.LineNumber = 0;
            this.ModifierLines = new List<OrderHospModifierLine>();
            this.DealLineItems = new List<OrderHospDealLineItem>();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.ModifierLines != null)
                    this.ModifierLines.Clear();
                if (this.DealLineItems != null)
                    this.DealLineItems.Clear();
            }
        }

        [DataMember]
        public string DealLineId { get; set; }

        [DataMember]
        public string DealId { get; set; }

        [DataMember]
        public int LineNumber { get; set; }

        [DataMember]
        public List<OrderHospModifierLine> ModifierLines { get; set; }

        [DataMember]
        public List<OrderHospDealLineItem> DealLineItems { get; set; }
        public override string ToString()
        {
            string dealLineItems = String.Empty;

            try
            {
                // A null DealLineItems throws here and the catch leaves the text empty; two items
                // yield "[a] [b] " inside the outer brackets of the summary.
                foreach (var item in this.DealLineItems)
                    dealLineItems += "[" + item.ToString() + "] ";
            }
            catch { }

            return String.Format("DealLineId: {0}  DealLineItems: [{1}] ",
                                                             DealLineId,
                                                                 dealLineItems);

        }
    }
}
