// Stand-in for the engine's attribute RequireComponent: it carries nothing here.
namespace UnityEngine;

public class RequireComponentAttribute : System.Attribute
{
    public RequireComponentAttribute(System.Type type)
    {
    }
}
