using System.Xml.Serialization;

namespace NSEC.Core
{
    /// <summary>
    /// Members before ConceptVersion take implicit values 0 to 4, so inserting one shifts every
    /// later value; ConceptVersion stays pinned at 10.
    /// </summary>
    public enum _ProductType
    {
        Lite,
        Basic,
        Professional,
        Ultimate,
        Authentication,
        ConceptVersion = 10,
        _ACM_NBA,
        _NSEC
    };
}
