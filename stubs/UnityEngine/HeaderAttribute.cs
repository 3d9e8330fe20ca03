// Stand-in for the engine's attribute Header: it carries nothing here.
namespace UnityEngine;

public class HeaderAttribute : System.Attribute
{
    public HeaderAttribute(string header)
    {
    }
}
