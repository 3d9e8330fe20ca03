// Stand-in for the inspector's attribute Title: it carries nothing here.
namespace Sirenix.OdinInspector;

public class TitleAttribute : System.Attribute
{
    public TitleAttribute(string title, bool bold = true)
    {
    }
}
