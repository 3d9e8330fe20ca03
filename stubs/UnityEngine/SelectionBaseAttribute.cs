// Stand-in for the engine's attribute SelectionBase: it carries nothing here.
namespace UnityEngine;

public class SelectionBaseAttribute : System.Attribute
{
}
