// Stand-in for the engine's attribute FormerlySerializedAs: it carries nothing here.
namespace UnityEngine.Serialization;

public class FormerlySerializedAsAttribute : System.Attribute
{
    public FormerlySerializedAsAttribute(string oldName)
    {
    }
}
