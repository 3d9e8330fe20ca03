// Stand-in for the inspector's attribute MultiLineProperty: it carries nothing here.
namespace Sirenix.OdinInspector;

public class MultiLinePropertyAttribute : System.Attribute
{
    public MultiLinePropertyAttribute(int lines = 3)
    {
    }
}
