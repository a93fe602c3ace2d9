/*
 * Describes one item inside a deal line, with its price, quantity, discount and tax figures and
 * two child lists, plain modifier lines and text modifier lines. It extends Entity, handing the id
 * to the base constructor, and is serialized through data contract attributes. Dispose clears both
 * child lists but leaves their elements alone, and ToString summarizes the scalar figures and the
 * plain modifier lines only.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MelriVik.Omni.Domain.DataModel.Base.Base;

namespace MelriVik.Omni.Domain.DataModel.Loyalty.OrderHosp
{
    [DataContract(Namespace = "http://vendor.example/OmniService/Loy/2017")]
    public class OrderHospDealLineItem : Entity, IDisposable
    {
        /// <summary>
        /// Quantity starts at 1 so a fresh item counts once, and the other figures start at zero;
        /// the RO strings (ExternalIdRO, ExternalLineNumberRO, KitchenStatusRO,
        /// KitchenStatusCodeRO) are not set here and stay null.
        /// </summary>
        public OrderHospDealLineItem(string id)
            : base(id)
        {
            this.DealModLine = String.Empty;
            this.LineNumber = 0;
            this.Description = String.Empty;
            this.PriceAdjustment = 0.0M;
            this.NetPrice = 0M;
            this.Price = 0M;
            this.Quantity = 1.0M;
            this.DiscountAmount = 0.0M;
            this.DiscountPercent = 0.0M;
            this.NetAmount = 0M;
            this.TAXAmount = 0M;
            this.ModifierLines = new List<OrderHospModifierLine>();
            this.TextModifierLines = new List<OrderHospTextModifierLine>();
        }

        /// <summary>
        /// Chains to the id constructor with an empty id, so both constructors share one set of
        /// defaults.
        /// </summary>
        public OrderHospDealLineItem()
            : this(String.Empty)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The null checks matter for deserialized instances, where the constructor never ran
            // and a missing list member stays null.
            if (disposing)
        {
                if (this.ModifierLines != null)
                    this.ModifierLines.Clear();
                if (this.TextModifierLines != null)
                    this.TextModifierLines.Clear();
            }
        }

        [DataMember]
        public string DealModLine { get; set; }

        [DataMember]
        public decimal PriceAdjustment { get; set; }

        [DataMember]
        public int LineNumber { get; set; }

        [DataMember]
        public string ExternalIdRO { get; set; }

        [DataMember]
        public string ExternalLineNumberRO { get; set; }

        [DataMember]
        public string KitchenStatusRO { get; set; }

        [DataMember]
        public string KitchenStatusCodeRO { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public List<OrderHospModifierLine> ModifierLines { get; set; }

        [DataMember]
        public List<OrderHospTextModifierLine> TextModifierLines { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public decimal DiscountAmount { get; set; }

        [DataMember]
        public decimal DiscountPercent { get; set; }

        [DataMember]
        public decimal NetPrice { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public decimal NetAmount { get; set; }

        [DataMember]
        public decimal TAXAmount { get; set; }



        public override string ToString()
        {
            string modLines = String.Empty;
  
            try
            {
                // A null ModifierLines is caught and gives empty list text; TextModifierLines,
                // Description and PriceAdjustment are left out of this summary.
                foreach (var item in this.ModifierLines)
                    modLines += "[" + item.ToString() + "] ";
            }     
            catch { }

            // Null strings such as an unset ExternalIdRO print as empty, because String.Format
            // renders null arguments as empty text; the decimals use the current culture, so 1.5
            // may appear as 1,5.
            return String.Format("LineNumber: {0} DealModLine: {1}  Quantity: {2} DiscountAmount: {3} DiscountPercent: {4}  " +
                                "ExternalIdRO: {5}  NetPrice: {6} Price: {7} NetAmount: {8} TAXAmount: {9}  ModifierLines: [{10}] ",
                                                                                    LineNumber,
                                                                                    DealModLine,
                                                                                    Quantity,
                                                                                    DiscountAmount,
                                                                                    DiscountPercent,
                                                                                    ExternalIdRO,
                                                                                    NetPrice.ToString(),
                                                                                    Price.ToString(),
                                                                                    NetAmount.ToString(),
                                                                                    TAXAmount.ToString(),
                                                                                    modLines);
        }

    }
}
