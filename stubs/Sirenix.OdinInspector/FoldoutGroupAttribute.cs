// Stand-in for the inspector's attribute FoldoutGroup: it carries nothing here.
namespace Sirenix.OdinInspector;

public class FoldoutGroupAttribute : System.Attribute
{
    public FoldoutGroupAttribute(string groupName)
    {
    }
}
