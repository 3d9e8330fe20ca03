// Stand-in for the inspector's attribute HideLabel: it carries nothing here.
namespace Sirenix.OdinInspector;

public class HideLabelAttribute : System.Attribute
{
}
