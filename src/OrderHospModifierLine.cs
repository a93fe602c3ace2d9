/*
 * Carries one modifier applied to an order item: item, barcode, variant and unit identifiers,
 * quantity, price, automatic and manual discounts, tax figures, descriptive texts, and the codes
 * tying it to a modifier group and a deal. It is serialized through data contract attributes and
 * owns no child objects, so its Dispose pattern has nothing to release. ToString flattens the
 * identifiers, codes and figures into one line, leaving out the descriptions and kitchen status
 * fields.
 */
using System;
using System.Runtime.Serialization;


namespace MelriVik.Omni.Domain.DataModel.Loyalty.OrderHosp
{    
    [DataContract(Namespace = "http://vendor.example/OmniService/Loy/2017")]
    public class OrderHospModifierLine : IDisposable
    {
        /// <summary>
        /// Quantity starts at 1, the other figures at zero and PriceReductionOnExclusion at false;
        /// the RO fields, ModifierGroupCode and ModifierSubCode are not set and stay null, and
        /// instances read by a DataContractSerializer skip this constructor entirely.
        /// </summary>
        public OrderHospModifierLine()
        {
            this.LineNumber = 0;
            this.ItemId = String.Empty;
            this.BarcodeId = String.Empty;
            this.VariantId = String.Empty;
            this.Uom = String.Empty;
            this.NetPrice = 0M;
            this.Price = 0M;
            this.Quantity = 1.0M;
            this.DiscountAmount = 0.0M;
            this.DiscountPercent = 0.0M;
            this.NetAmount = 0M;
            this.TAXAmount = 0M;
            this.ManualDiscountPercent = 0.0M;
            this.ManualDiscountAmount = 0.0M;
            this.Description = String.Empty;
            this.VariantDescription = String.Empty;
            this.UomDescription = String.Empty;
            this.DealLineCode = String.Empty;
            this.DealModifierLineCode = String.Empty;
            this.DealId = String.Empty;
            this.PriceReductionOnExclusion = false;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is owned, so the disposing branch is empty; it stays virtual so a derived class
        /// can release its own resources while Dispose still suppresses finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
        }

        [DataMember]
        public int LineNumber { get; set; }

        [DataMember]
        public string ItemId { get; set; }

        [DataMember]
        public string BarcodeId { get; set; }

        [DataMember]
        public string VariantId { get; set; }

        [DataMember]
        public string Uom { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public decimal DiscountAmount { get; set; }

        [DataMember]
        public decimal DiscountPercent { get; set; }

        [DataMember]
        public decimal ManualDiscountPercent { get; set; }

        [DataMember]
        public decimal ManualDiscountAmount { get; set; }

        [DataMember]
        public decimal NetPrice { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public decimal NetAmount { get; set; }

        [DataMember]
        public decimal TAXAmount { get; set; }        

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string VariantDescription { get; set; }

        [DataMember]
        public string UomDescription { get; set; }

        [DataMember]
        public string ExternalIdRO { get; set; }

        [DataMember]
        public string ExternalLineNumberRO { get; set; }

        [DataMember]
        public string KitchenStatusRO { get; set; }

        [DataMember]
        public string KitchenStatusCodeRO { get; set; }

        [DataMember]
        public string ModifierGroupCode { get; set; }

        [DataMember]
        public string ModifierSubCode { get; set; }

        [DataMember]
        public string DealLineCode { get; set; }

        [DataMember]
        public string DealModifierLineCode { get; set; }

        [DataMember]
        public string DealId { get; set; }

        [DataMember]
        public bool PriceReductionOnExclusion { get; set; }

        /// <summary>
        /// Five Format calls cover the identifiers and figures, and the tail uses plain
        /// concatenation, where a null ModifierGroupCode, ModifierSubCode, DealLineCode,
        /// DealModifierLineCode or DealId becomes empty text rather than throwing.
        /// </summary>
        public override string ToString()
        {
            // Each segment ends with two spaces so the pieces join with a gap; for a new line this
            // segment reads "LineNo:0  ItemId:  BarcodeId:  VariantId:  Uom:  ".
            return String.Format("LineNo:{0}  ItemId:{1}  BarcodeId:{2}  VariantId:{3}  Uom:{4}  ",
                                                            LineNumber,
                                                             ItemId,
                                                             BarcodeId,
                                                             VariantId,
                                                            Uom) +

                    String.Format("Quantity:{0}  DiscAmount:{1}  DiscPercent:{2}  ",
                                                            Quantity,
                                                         DiscountAmount,
                                                         DiscountPercent) +

                    String.Format("ManDiscPercent:{0}  ManDiscAmount:{1}  ExtIdRO:{2}  ",
                                                    ManualDiscountPercent,
                                                    ManualDiscountAmount,
                                                    ExternalIdRO) +

                    String.Format("ExLineNoRO:{0}  PriceReductionOnExclusion:{1}  ",
                                                    ExternalLineNumberRO,
                                                    PriceReductionOnExclusion) +

                    String.Format("NetPrice:{0}  Price:{1}  NetAmount:{2}  TAXAmount:{3}  ",
                                                    NetPrice,
                                                    Price,
                                                    NetAmount,
                                                    TAXAmount) +

                    "ModifierGroupCode:" + ModifierGroupCode + "  ModifierSubCode: " + ModifierSubCode +
                    "  DealLineCode:" + DealLineCode + "  DealModifierLineCode:" + DealModifierLineCode +
                    "  DealId: " + DealId;
        }
    }
}
