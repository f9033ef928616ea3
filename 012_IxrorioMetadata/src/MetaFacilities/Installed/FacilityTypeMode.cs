using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Ixrorio.Metadata.MetaFacilities.Installed
{
    
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(Namespace = "http://www.w3schools.com")]
    public enum FacilityTypeMode
    {
        facility,

        continuous,

        Direction,

        Aboveground
    }
}
