/*
 * Data-contract type with one serializable string member, tls_version.
 */
using System.Runtime.Serialization;

namespace VelsaBex
{
    [DataContract]
    public class HowMySsl
    {
        [DataMember]
        public string tls_version { get; set; }
    }
}
