/*
 * Stand-in for Unity's Resources and TextAsset: Load reads the program's Resources/ folder, a
 * TextAsset from path.txt and a GameObject from path.prefab (a blank placeholder file, loaded as
 * an empty object that is not in the scene until instantiated); a missing file gives null.
 */
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (systemTypeInstance == typeof(TextAsset) && File.Exists(file + ".txt"))
            {
                return new TextAsset(File.ReadAllText(file + ".txt")) { name = Path.GetFileName(path) };
            }
            if (systemTypeInstance == typeof(GameObject) && File.Exists(file + ".prefab"))
            {
                GameObject prefab = new GameObject(Path.GetFileName(path));
                GameObject.all.Remove(prefab);
                prefab.isAsset = true;
                return prefab;
            }
            return null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }
}
