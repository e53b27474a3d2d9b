// Stand-in for the Unity engine, not a rebuild of it: textures, sprites, fonts and clips hold only
// their sizes and pixels; Resources reads prefabs from plain JSON files (see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        private readonly Color[] _pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            _pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color)
        {
            _pixels[y * width + x] = color;
        }

        public Color GetPixel(int x, int y)
        {
            return _pixels[y * width + x];
        }

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get; private set; }
        public Vector2 textureRectOffset { get; private set; }
        public Vector4 border { get; private set; }

        /// <summary>
        /// A sprite over rect of texture, with no border and nothing trimmed by packing.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, textureRect = rect };
        }
    }

    public class Font : Object
    {
        public Font(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> _Loaded = new Dictionary<string, GameObject>();

        /// <summary>
        /// Loads the prefab at Resources/path.json beside the program: a name and a list of
        /// components, each a type and its fields. {"ref": n} points at the n-th component, 0
        /// being the Transform. Null when there is no such file.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            GameObject prefab;
            if (!_Loaded.TryGetValue(path, out prefab))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
                if (!File.Exists(file))
                    return null;
                prefab = ReadPrefab(JsonDocument.Parse(File.ReadAllText(file)).RootElement);
                _Loaded[path] = prefab;
            }
            return prefab as T;
        }

        private static GameObject ReadPrefab(JsonElement root)
        {
            var prefab = new GameObject(root.GetProperty("name").GetString()) { IsAsset = true };
            var components = new List<Component> { prefab.transform };
            JsonElement[] entries = root.GetProperty("components").EnumerateArray().ToArray();
            foreach (JsonElement entry in entries)
                components.Add(prefab.AddComponent(Type.GetType(entry.GetProperty("type").GetString(), true)));
            for (int i = 0; i < entries.Length; i++)
            {
                JsonElement fields;
                if (!entries[i].TryGetProperty("fields", out fields))
                    continue;
                foreach (JsonProperty field in fields.EnumerateObject())
                {
                    FieldInfo info = components[i + 1].GetType().GetField(field.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    info.SetValue(components[i + 1], ReadValue(field.Value, info.FieldType, components));
                }
            }
            return prefab;
        }

        private static object ReadValue(JsonElement value, Type type, List<Component> components)
        {
            if (type.IsArray)
            {
                Array array = Array.CreateInstance(type.GetElementType(), value.GetArrayLength());
                for (int i = 0; i < array.Length; i++)
                    array.SetValue(ReadValue(value[i], type.GetElementType(), components), i);
                return array;
            }
            if (typeof(Object).IsAssignableFrom(type))
                return components[value.GetProperty("ref").GetInt32()];
            return JsonSerializer.Deserialize(value.GetRawText(), type, new JsonSerializerOptions { IncludeFields = true });
        }
    }
}
