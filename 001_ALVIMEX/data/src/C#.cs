// The C# sample of the script editor: pick a class and a method without parameters in the lists
// above the text, then Tools > Execute code compiles the text and writes what the method returns.
using ALVIMEX.SDK;

namespace Sample
{
    public class SceneInfo
    {
        public string ActiveObject()
        {
            Appli appli = new Appli();
            return "active object " + appli.Scene.SceneGetActiveObjectId();
        }

        public int ObjectCount()
        {
            return new Appli().Scene.SceneGetObjectsNb();
        }
    }
}
