// Stand-in for the Unity engine: the editor menu path of a script.
namespace UnityEngine
{
    public class AddComponentMenu : System.Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
