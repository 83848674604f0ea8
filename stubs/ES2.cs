// Replacement for Easy Save 2 (ES2, ES2Writer, ES2Reader): a tagged file store of its own. A writer
// collects typed values under tags and Save() replaces the file with them; a reader gives each value
// back only as the type it was written with. Paths are relative to Application.persistentDataPath,
// and "file?tag=name" asks for one tag.
using System;
using System.Collections.Generic;
using System.IO;

public static class ES2
{
    static readonly Type[] types = { typeof(int), typeof(long), typeof(float), typeof(bool), typeof(string) };
    static Dictionary<string, Dictionary<string, object>> cache = new Dictionary<string, Dictionary<string, object>>();

    public static bool Exists(string path)
    {
        int q = path.IndexOf("?tag=", StringComparison.Ordinal);
        if (q < 0)
            return File.Exists(FullPath(path));
        return File.Exists(FullPath(path.Substring(0, q))) && Load(path.Substring(0, q)).ContainsKey(path.Substring(q + 5));
    }

    public static void Delete(string path)
    {
        cache.Remove(FullPath(path));
        File.Delete(FullPath(path));
    }

    static string FullPath(string file) => Path.Combine(UnityEngine.Application.persistentDataPath, file);

    internal static Dictionary<string, object> Load(string file)
    {
        string full = FullPath(file);
        if (cache.TryGetValue(full, out Dictionary<string, object> values))
            return values;
        values = new Dictionary<string, object>();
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
                values[tag] = count < 0 ? ReadValue(r, type) : a;
            }
        }
        return cache[full] = values;
    }

    internal static void Save(string file, Dictionary<string, object> values)
    {
        string full = FullPath(file);
        Directory.CreateDirectory(Path.GetDirectoryName(full));
        using (BinaryWriter w = new BinaryWriter(File.Create(full)))
        {
            w.Write(values.Count);
            foreach (KeyValuePair<string, object> kv in values)
            {
                Array a = kv.Value as Array;
                Type type = a != null ? a.GetType().GetElementType() : kv.Value.GetType();
                int code = Array.IndexOf(types, type);
                if (code < 0)
                    throw new NotSupportedException("ES2: cannot store " + type.Name + " under '" + kv.Key + "'");
                w.Write(kv.Key);
                w.Write((byte)code);
                w.Write(a != null ? a.Length : -1);
                foreach (object v in a ?? new[] { kv.Value })
                    WriteValue(w, v);
            }
        }
        cache[full] = new Dictionary<string, object>(values);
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
    Dictionary<string, object> values = new Dictionary<string, object>();

    public static ES2Writer Create(string file) => new ES2Writer { file = file };

    public void Write<T>(T value, string tag) => values[tag] = value;

    public void Write<T>(T[] value, string tag) => values[tag] = value.Clone();

    /// <summary>Replaces the file with what this writer holds.</summary>
    public void Save() => ES2.Save(file, values);

    public void Dispose() { }
}

public class ES2Reader : IDisposable
{
    Dictionary<string, object> values;

    public static ES2Reader Create(string file) => new ES2Reader { values = ES2.Load(file) };

    public T Read<T>(string tag) => Get(tag) is T v && !(v is Array) ? v : throw WrongType<T>(tag);

    public T[] ReadArray<T>(string tag) => Get(tag) is T[] a ? (T[])a.Clone() : throw WrongType<T[]>(tag);

    object Get(string tag) => values.TryGetValue(tag, out object v) ? v : throw new KeyNotFoundException("ES2: no tag '" + tag + "'");

    Exception WrongType<T>(string tag) => new InvalidCastException("ES2: tag '" + tag + "' holds " + values[tag].GetType().Name + ", not " + typeof(T).Name);

    public void Dispose() { }
}
