// Replacement for Easy Save 2 (ES2, ES2Writer, ES2Reader): a tagged file store of its own. A writer
// collects typed values under tags and Save() replaces the file with them; a reader gives each value
// back only as the type it was written with. Paths are relative to Application.persistentDataPath,
// and "file?tag=name" asks for one tag.
using System;
using System.Collections.Generic;
using System.IO;

public static class ES2
{
    internal static readonly Type[] types = { typeof(int), typeof(long), typeof(float), typeof(bool), typeof(string) };
    static Dictionary<string, Dictionary<string, Entry>> cache = new Dictionary<string, Dictionary<string, Entry>>();

    /// <summary>A stored value and the type it was written as (an array's element type and isArray).</summary>
    internal struct Entry
    {
        public Type type;
        public bool isArray;
        public object value;
    }

    public static bool Exists(string path)
    {
        int q = path.IndexOf("?tag=", StringComparison.Ordinal);
        if (q < 0)
            return File.Exists(FullPath(path));
        return File.Exists(FullPath(path.Substring(0, q))) && Load(path.Substring(0, q)).ContainsKey(path.Substring(q + 5));
    }

    /// <summary>
    /// A path with "?tag=" is not split here, so the whole string is taken as a file name, whereas
    /// Easy Save 2 deletes just that tag.
    /// </summary>
    public static void Delete(string path)
    {
        cache.Remove(FullPath(path));
        File.Delete(FullPath(path));
    }

    static string FullPath(string file) => Path.Combine(UnityEngine.Application.persistentDataPath, file);

    internal static Dictionary<string, Entry> Load(string file)
    {
        string full = FullPath(file);
        if (cache.TryGetValue(full, out Dictionary<string, Entry> values))
            return values;
        values = new Dictionary<string, Entry>();
        using (BinaryReader r = new BinaryReader(File.OpenRead(full)))
        {
            for (int n = r.ReadInt32(); n > 0; n--)
            {
                string tag = r.ReadString();
                Type type = types[r.ReadByte()];
                int count = r.ReadInt32();
                Array a = Array.CreateInstance(type, Math.Max(count, 0));
                for (int i = 0; i < a.Length; i++)
                    a.SetValue(ReadValue(r, type), i);
                values[tag] = new Entry { type = type, isArray = count >= 0, value = count < 0 ? ReadValue(r, type) : a };
            }
        }
        return cache[full] = values;
    }

    internal static void Save(string file, Dictionary<string, Entry> values)
    {
        string full = FullPath(file);
        Directory.CreateDirectory(Path.GetDirectoryName(full));
        using (BinaryWriter w = new BinaryWriter(File.Create(full)))
        {
            w.Write(values.Count);
            foreach (KeyValuePair<string, Entry> kv in values)
            {
                Array a = kv.Value.isArray ? (Array)kv.Value.value : new[] { kv.Value.value };
                w.Write(kv.Key);
                w.Write((byte)Array.IndexOf(types, kv.Value.type));
                w.Write(kv.Value.isArray ? a.Length : -1);
                foreach (object v in a)
                    WriteValue(w, v);
            }
        }
        cache[full] = new Dictionary<string, Entry>(values);
    }

    static object ReadValue(BinaryReader r, Type type)
    {
        if (type == typeof(int)) return r.ReadInt32();
        if (type == typeof(long)) return r.ReadInt64();
        if (type == typeof(float)) return r.ReadSingle();
        if (type == typeof(bool)) return r.ReadBoolean();
        return r.ReadBoolean() ? r.ReadString() : null;
    }

    static void WriteValue(BinaryWriter w, object v)
    {
        switch (v)
        {
            case int i: w.Write(i); break;
            case long l: w.Write(l); break;
            case float f: w.Write(f); break;
            case bool b: w.Write(b); break;
            default:
                w.Write(v != null);
                if (v != null)
                    w.Write((string)v);
                break;
        }
    }
}

public class ES2Writer : IDisposable
{
    string file;
    Dictionary<string, ES2.Entry> values = new Dictionary<string, ES2.Entry>();

    public static ES2Writer Create(string file) => new ES2Writer { file = file };

    public void Write<T>(T value, string tag) => values[tag] = new ES2.Entry { type = Stored<T>(tag), value = value };

    public void Write<T>(T[] value, string tag) => values[tag] = new ES2.Entry { type = Stored<T>(tag), isArray = true, value = value.Clone() };

    /// <summary>
    /// Only int, long, float, bool and string, and arrays of them, are accepted in this stub; any
    /// other type throws, while Easy Save 2 also stores Unity types such as Vector3.
    /// </summary>
    static Type Stored<T>(string tag) => Array.IndexOf(ES2.types, typeof(T)) >= 0 ? typeof(T) : throw new NotSupportedException("ES2: cannot store " + typeof(T).Name + " under '" + tag + "'");


    /// <summary>Replaces the file with what this writer holds.</summary>
    public void Save() => ES2.Save(file, values);

    public void Dispose() { }
}

public class ES2Reader : IDisposable
{
    Dictionary<string, ES2.Entry> values;

    public static ES2Reader Create(string file) => new ES2Reader { values = ES2.Load(file) };

    public T Read<T>(string tag) => (T)Get(tag, typeof(T), false);

    public T[] ReadArray<T>(string tag) => (T[])((T[])Get(tag, typeof(T), true)).Clone();

    object Get(string tag, Type type, bool isArray)
    {
        if (!values.TryGetValue(tag, out ES2.Entry e))
            throw new KeyNotFoundException("ES2: no tag '" + tag + "'");
        if (e.type != type || e.isArray != isArray)
            throw new InvalidCastException("ES2: tag '" + tag + "' holds " + e.type.Name + (e.isArray ? "[]" : "") + ", not " + type.Name + (isArray ? "[]" : ""));
        return e.value;
    }

    public void Dispose() { }
}
