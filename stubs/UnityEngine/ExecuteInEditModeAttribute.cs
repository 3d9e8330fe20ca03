// Stand-in for the engine's attribute ExecuteInEditMode: it carries nothing here.
namespace UnityEngine;

public class ExecuteInEditModeAttribute : System.Attribute
{
}
