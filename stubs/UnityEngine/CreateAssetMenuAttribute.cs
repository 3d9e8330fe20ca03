// Stand-in for the engine's attribute CreateAssetMenu: it carries nothing here.
namespace UnityEngine;

public class CreateAssetMenuAttribute : System.Attribute
{
    public string fileName { get; set; }

    public string menuName { get; set; }

    public int order { get; set; }
}
