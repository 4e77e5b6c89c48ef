// Stand-in for Xamarin's Java binding types (Java.Lang, Java.Lang.Reflect, Java.IO, Android.Runtime).
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }
}

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }

    public interface ICharSequence
    {
        string ToString();
    }

    /// <summary>Holds a managed object where Java wants one, as Xamarin's wrapper does.</summary>
    public class JavaObject : Object
    {
        public object Instance { get; }
        public JavaObject(object instance) { Instance = instance; }
    }

    public class Class : Object
    {
        // The platform's internal ids the app reaches by reflection.
        internal static readonly Dictionary<string, int> InternalIds = new Dictionary<string, int>
        {
            { "timePicker", 0x01020501 }, { "hour", 0x01020502 }, { "minute", 0x01020503 }
        };
        private readonly string _name;
        private Class(string name) { _name = name; }

        public static Class ForName(string name)
        {
            // Only this class is found, with only the three InternalIds fields, each a fixed id;
            // Java's ForName loads any class on the classpath and throws only for ones it can't
            // find.
            if (name != "com.android.internal.R$id") throw new ClassNotFoundException(name);
            return new Class(name);
        }

        public Reflect.Field GetField(string name)
        {
            if (!InternalIds.TryGetValue(name, out var value)) throw new NoSuchFieldException(name);
            return new Reflect.Field(value);
        }
    }

    public class ClassNotFoundException : System.Exception { public ClassNotFoundException(string m) : base(m) { } }
    public class NoSuchFieldException : System.Exception { public NoSuchFieldException(string m) : base(m) { } }
}

namespace Java.Lang.Reflect
{
    public class Field : Java.Lang.Object
    {
        private readonly int _value;
        internal Field(int value) { _value = value; }
        public int GetInt(Java.Lang.Object obj) => _value;
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public string Path { get; }
    }
}
