// Stand-in for the engine's attribute SerializeField: it carries nothing here.
namespace UnityEngine;

public class SerializeFieldAttribute : System.Attribute
{
}
