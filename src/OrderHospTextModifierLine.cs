/*
 * Holds one text modifier for an order line: a description, external and kitchen status
 * references, modifier group and sub codes, a quantity and a flag marking free text. It is
 * serialized through data contract attributes, owns no child objects, and its ToString lists every
 * one of its ten fields on a single line.
 */
using System;
using System.Runtime.Serialization;

namespace MelriVik.Omni.Domain.DataModel.Loyalty.OrderHosp
{
    [DataContract(Namespace = "http://vendor.example/OmniService/Loy/2017")]
    public class OrderHospTextModifierLine : IDisposable
    {
        /// <summary>
        /// Every string starts as empty. The summary renders a null string as empty too, since
        /// DataContractSerializer runs no constructor and a message may omit any member.
        /// </summary>
        public OrderHospTextModifierLine()
        {
            this.LineNumber = 0;
            this.Description = String.Empty;
            this.ExternalIdRO = String.Empty;
            this.ExternalLineNumberRO = String.Empty;
            this.KitchenStatusRO = String.Empty;
            this.KitchenStatusCodeRO = String.Empty;
            this.ModifierSubCode = String.Empty;
            this.ModifierGroupCode = String.Empty;
            // Quantity starts at zero here, unlike the modifier and deal item lines, which start
            // at 1.
            this.Quantity = 0M;
            this.IsFreeText = false;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty because nothing is owned; the virtual hook lets a subclass release its own
        /// resources under the same Dispose call.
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
        public string Description { get; set; }

        [DataMember]
        public string ExternalIdRO { get; set; }

        [DataMember]
        public string ExternalLineNumberRO { get; set; }

        [DataMember]
        public string KitchenStatusRO { get; set; }

        [DataMember]
        public string KitchenStatusCodeRO { get; set; }

        [DataMember]
        public string ModifierSubCode { get; set; }

        [DataMember]
        public string ModifierGroupCode { get; set; }

        [DataMember]
        public bool IsFreeText { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        public override string ToString()
        {
            // ExternalIdRO appears under the label ExternalId, and with defaults the quantity
            // shows as 0 and the flag as False, as in "Quantity: 0  IsFreeText: False".
            return String.Format("LineNumber: {0} Description: {1} ExternalId: {2} ExternalLineNumberRO: {3} ModifierSubCode: {4} ModifierGroupCode: {5}  Quantity: {6}  IsFreeText: {7} KitchenStatusRO: {8} KitchenStatusCodeRO: {9}",
                                                            LineNumber,
                                                             Description,
                                                             ExternalIdRO,
                                                             ExternalLineNumberRO,
                                                             ModifierSubCode,
                                                             ModifierGroupCode,
                                                             Quantity.ToString(),
                                                             IsFreeText.ToString(),
                                                            KitchenStatusRO,
                                                            KitchenStatusCodeRO);
        }
    }
}
