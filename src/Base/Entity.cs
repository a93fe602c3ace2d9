using System.Runtime.Serialization;

namespace MelriVik.Omni.Domain.DataModel.Base.Base
{
    /// <summary>
    /// The base of records that carry an id. It is a data contract so that derived records, such
    /// as OrderHospDealLineItem, can travel through DataContractSerializer with their id.
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/OmniService/Base/2017")]
    public class Entity
    {
        public Entity(string id)
        {
            this.Id = id;
        }

        [DataMember]
        public string Id { get; set; }
    }
}
