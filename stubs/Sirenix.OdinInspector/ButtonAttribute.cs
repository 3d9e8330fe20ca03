// Stand-in for the inspector's attribute Button: it carries nothing here.
namespace Sirenix.OdinInspector;

public class ButtonAttribute : System.Attribute
{
}
