// Stand-in for the inspector's attribute PreviewField: it carries nothing here.
namespace Sirenix.OdinInspector;

public class PreviewFieldAttribute : System.Attribute
{
}
