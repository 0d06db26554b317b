// Stand-in for Mono.Android's Java runtime (no Android or JVM can be had here): a small in-process "JVM".
// Handles map to objects: Java-side objects (the stand-in Java classes marked [JavaClass]), managed peers,
// strings and arrays. Method and field ids name a member of a stand-in Java class by JNI name and
// signature; calls run it. A call from the Java side into a managed peer goes through the connector
// handler named in the [Register] of the managed method, as on Android.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    // Marks a stand-in Java class (the Java side) with its JNI name
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    internal sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject
    {
        IntPtr Handle { get; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged in this stub, whereas Mono.Android wraps it so that an
        /// exception thrown by the managed handler is caught and raised as an unhandled exception
        /// instead of passing into Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(bool value) : this() { z = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    internal sealed class JavaClass
    {
        public string Name;
        public Type Type;       // the stand-in Java class, or the managed peer's type; null for an interface
    }

    internal sealed class JavaMember
    {
        public JavaClass Class;
        public string Name;
        public string Signature;
        public bool Static;
    }

    public static class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
        static long lastRef;
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        internal static IntPtr NewRef(object target)
        {
            if (target == null)
                return IntPtr.Zero;
            lock (refs)
            {
                IntPtr handle = (IntPtr)(++lastRef);
                refs[handle] = target;
                return handle;
            }
        }

        internal static object Target(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (refs)
            {
                if (refs.TryGetValue(handle, out object target))
                    return target;
            }
            throw new InvalidOperationException("JNI ERROR: invalid reference 0x" + handle.ToString("x"));
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
            lock (refs)
                refs.Remove(handle);
        }

        /// <summary>
        /// Local and global references share one table in this stub, so either delete call removes
        /// any handle, while JNI keeps local and global references apart.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr handle)
        {
            DeleteLocalRef(handle);
        }

        public static IntPtr NewGlobalRef(IntPtr handle)
        {
            return NewRef(Target(handle));
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : NewRef(Target(value.Handle));
        }

        // Classes

        static JavaClass ClassNamed(string name)
        {
            lock (classes)
            {
                if (!classes.TryGetValue(name, out JavaClass cls))
                {
                    Type type = typeof(JNIEnv).Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<JavaClassAttribute>()?.Name == name);
                    classes[name] = cls = new JavaClass { Name = name, Type = type };
                }
                return cls;
            }
        }

        // The JNI names of a type: its own, its base classes' and its interfaces'
        static IEnumerable<string> JavaNames(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                string name = t.GetCustomAttribute<JavaClassAttribute>(false)?.Name ?? t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                if (name != null)
                    yield return name;
            }
            foreach (Type i in type.GetInterfaces())
            {
                string name = i.GetCustomAttribute<JavaClassAttribute>(false)?.Name ?? i.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                if (name != null)
                    yield return name;
            }
        }

        /// <summary>
        /// An unknown class name still gets a handle here, to a cached class with a null Type, and
        /// members looked up on it are never checked; JNI's FindClass instead fails with
        /// NoClassDefFoundError, and GetMethodID with NoSuchMethodError.
        /// </summary>
        public static IntPtr FindClass(string classname)
        {
            return NewRef(ClassNamed(classname));
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            Type type = Target(jobject).GetType();
            return NewRef(new JavaClass { Name = JavaNames(type).FirstOrDefault() ?? type.FullName, Type = type });
        }

        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass)
        {
            object target = Target(jobject);
            // A null object gives false in this stub, unlike JNI, where IsInstanceOf returns true
            // for null with any class.
            return target != null && JavaNames(target.GetType()).Contains(((JavaClass)Target(jclass)).Name);
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            Type type = Target(jobject).GetType();
            return (JavaNames(type).FirstOrDefault() ?? type.FullName).Replace('/', '.');
        }

        public static string GetJniName(Type type)
        {
            return JavaNames(type).FirstOrDefault() ?? type.FullName.Replace('.', '/');
        }

        // Members

        static IntPtr Member(IntPtr jclass, string name, string sig, bool isStatic)
        {
            JavaClass cls = (JavaClass)Target(jclass);
            if (cls.Type != null && Find(cls.Type, name, sig, isStatic) == null)
                throw new MissingMemberException("java.lang.NoSuch" + (sig.StartsWith("(") ? "Method" : "Field") + "Error: " + cls.Name + "." + name + sig);
            return NewRef(new JavaMember { Class = cls, Name = name, Signature = sig, Static = isStatic });
        }

        public static IntPtr GetMethodID(IntPtr jclass, string name, string sig) { return Member(jclass, name, sig, false); }
        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig) { return Member(jclass, name, sig, true); }
        public static IntPtr GetFieldID(IntPtr jclass, string name, string sig) { return Member(jclass, name, sig, false); }
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) { return Member(jclass, name, sig, true); }

        static List<string> ParameterTypes(string sig)
        {
            List<string> types = new List<string>();
            for (int i = 1; sig[i] != ')';)
            {
                int start = i;
                while (sig[i] == '[')
                    i++;
                i = sig[i] == 'L' ? sig.IndexOf(';', i) + 1 : i + 1;
                types.Add(sig.Substring(start, i - start));
            }
            return types;
        }

        static bool Fits(Type type, string jni)
        {
            switch (jni)
            {
                case "Z": return type == typeof(bool);
                case "I": return type == typeof(int);
                case "[B": return type == typeof(byte[]);
                case "Ljava/lang/String;": return type == typeof(string) || type == typeof(object);
                // Any reference type fits any object signature here, and Object fits String,
                // whereas JNI matches the exact type the signature names.
                default: return !type.IsValueType && type != typeof(string);
            }
        }

        static MemberInfo Find(Type type, string name, string sig, bool isStatic)
        {
            // Fields are found by name alone in this stub, ignoring the signature and the static
            // flag, unlike JNI, whose GetFieldID and GetStaticFieldID also match the field's type
            // and kind.
            if (!sig.StartsWith("("))
                return type.GetField(name, All);
            List<string> parameters = ParameterTypes(sig);
            IEnumerable<MethodBase> candidates = name == "<init>"
                ? type.GetConstructors(All)
                : type.GetMethods(All).Where(m => m.Name == name && m.IsStatic == isStatic);
            return candidates.FirstOrDefault(m =>
            {
                ParameterInfo[] p = m.GetParameters();
                return p.Length == parameters.Count && p.Select((pi, k) => Fits(pi.ParameterType, parameters[k])).All(ok => ok);
            });
        }

        static unsafe object[] Arguments(string sig, JValue* args)
        {
            List<string> types = ParameterTypes(sig);
            object[] values = new object[types.Count];
            for (int k = 0; k < values.Length; k++)
            {
                switch (types[k])
                {
                    case "Z": values[k] = args[k].z; break;
                    case "I": values[k] = args[k].i; break;
                    default: values[k] = Target(args[k].l); break;
                }
            }
            return values;
        }

        static object Run(MethodBase method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        // Runs a Java method on a Java-side object, or on a managed peer through its connector
        internal static object Invoke(object target, string name, string sig, params object[] args)
        {
            if (target is Java.Lang.Object peer)
                return InvokePeer(peer, name, sig, args);
            MethodBase method = (MethodBase)Find(target.GetType(), name, sig, false)
                ?? throw new MissingMethodException("java.lang.AbstractMethodError: " + target.GetType().Name + "." + name + sig);
            return Run(method, target, args);
        }

        static object InvokePeer(Java.Lang.Object peer, string name, string sig, object[] args)
        {
            Type type = peer.GetType();
            foreach (Type t in type.GetInterfaces().Concat(Enumerable.Repeat(type, 1)))
            {
                foreach (MethodInfo m in t.GetMethods(All))
                {
                    RegisterAttribute reg = m.GetCustomAttribute<RegisterAttribute>();
                    if (reg == null || reg.Name != name || reg.Signature != sig || string.IsNullOrEmpty(reg.Connector))
                        continue;
                    // "GetXHandler" or "GetXHandler:Namespace.Type/Nested, Assembly"
                    string[] connector = reg.Connector.Split(new[] { ':' }, 2);
                    Type declaring = connector.Length == 1 ? m.DeclaringType : Type.GetType(connector[1].Replace('/', '+'), true);
                    Delegate handler = (Delegate)declaring.GetMethod(connector[0], All).Invoke(null, null);
                    List<IntPtr> locals = new List<IntPtr> { NewRef(peer) };
                    object[] jni = new object[args.Length + 2];
                    jni[1] = locals[0];
                    for (int k = 0; k < args.Length; k++)
                    {
                        if (args[k] == null || args[k] is bool || args[k] is int)
                            jni[k + 2] = args[k] ?? (object)IntPtr.Zero;
                        else
                            locals.Add((IntPtr)(jni[k + 2] = NewRef(args[k])));
                    }
                    try
                    {
                        object result = Run(handler.Method, handler.Target, jni);
                        return result is IntPtr h ? Target(h) : result;
                    }
                    finally
                    {
                        locals.ForEach(DeleteLocalRef);
                    }
                }
            }
            throw new MissingMethodException("java.lang.AbstractMethodError: " + type.FullName + "." + name + sig);
        }

        static unsafe object Call(IntPtr jobject, IntPtr jmethod, JValue* args)
        {
            JavaMember m = (JavaMember)Target(jmethod);
            object[] values = Arguments(m.Signature, args);
            if (m.Static)
                return Run((MethodBase)Find(m.Class.Type, m.Name, m.Signature, true), null, values);
            return Invoke(Target(jobject), m.Name, m.Signature, values);
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { Call(jobject, jmethod, null); }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* args) { Call(jobject, jmethod, args); }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) { return (bool)Call(jobject, jmethod, null); }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* args) { return (bool)Call(jobject, jmethod, args); }
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod) { return (int)Call(jobject, jmethod, null); }
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* args) { return (int)Call(jobject, jmethod, args); }
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) { return NewRef(Call(jobject, jmethod, null)); }
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* args) { return NewRef(Call(jobject, jmethod, args)); }

        // The Java side has no managed subclasses, so a non-virtual call runs the same Java method
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Call(jobject, jmethod, null); }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* args) { Call(jobject, jmethod, args); }
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return (bool)Call(jobject, jmethod, null); }
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* args) { return (bool)Call(jobject, jmethod, args); }
        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return (int)Call(jobject, jmethod, null); }
        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* args) { return (int)Call(jobject, jmethod, args); }
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return NewRef(Call(jobject, jmethod, null)); }
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* args) { return NewRef(Call(jobject, jmethod, args)); }

        public static unsafe int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod) { return (int)Call(IntPtr.Zero, jmethod, null); }
        public static unsafe int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* args) { return (int)Call(IntPtr.Zero, jmethod, args); }
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) { return NewRef(Call(IntPtr.Zero, jmethod, null)); }
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* args) { return NewRef(Call(IntPtr.Zero, jmethod, args)); }

        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID)
        {
            JavaMember f = (JavaMember)Target(jfieldID);
            return (bool)((FieldInfo)Find(f.Class.Type, f.Name, f.Signature, false)).GetValue(Target(jobject));
        }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool value)
        {
            JavaMember f = (JavaMember)Target(jfieldID);
            ((FieldInfo)Find(f.Class.Type, f.Name, f.Signature, false)).SetValue(Target(jobject), value);
        }

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID)
        {
            JavaMember f = (JavaMember)Target(jfieldID);
            return NewRef(((FieldInfo)Find(f.Class.Type, f.Name, f.Signature, true)).GetValue(null));
        }

        // Objects are made in two steps: allocated, then the constructor runs on them

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            return NewRef(RuntimeHelpers.GetUninitializedObject(((JavaClass)Target(jclass)).Type));
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            JavaMember ctor = (JavaMember)Target(constructorId);
            Run((MethodBase)Find(ctor.Class.Type, "<init>", ctor.Signature, false), Target(instance), Arguments(ctor.Signature, constructorParameters));
        }

        // A managed subclass is made as the Java class that its nearest bound base class names
        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            return NewRef(RuntimeHelpers.GetUninitializedObject(JavaNames(type).Select(ClassNamed).First(c => c.Type != null).Type));
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
            object target = Target(instance);
            Run((MethodBase)Find(target.GetType(), "<init>", jniCtorSignature, false), target, Arguments(jniCtorSignature, constructorParameters));
        }

        // Strings and arrays

        public static IntPtr NewString(string text)
        {
            return NewRef(text);
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            string text = (string)Target(value);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef(value);
            return text;
        }

        public static IntPtr NewArray(byte[] array)
        {
            return array == null ? IntPtr.Zero : NewRef(array.Clone());
        }

        public static IntPtr NewArray<T>(T[] array) where T : IJavaObject
        {
            return array == null ? IntPtr.Zero : NewRef(array.Select(e => e == null ? null : Target(e.Handle)).ToArray());
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            object target = Target(array_ptr);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef(array_ptr);
            if (target == null)
                return null;
            // Only byte is handled as a primitive element type in this stub; any other element
            // type goes through GetObject as a Java object, whereas Mono.Android also converts
            // int, bool and the other primitive arrays.
            if (element_type == typeof(byte))
                return (byte[])((byte[])target).Clone();
            object[] items = ((Array)target).Cast<object>().ToArray();
            Array result = Array.CreateInstance(element_type, items.Length);
            for (int k = 0; k < items.Length; k++)
                result.SetValue(Java.Lang.Object.GetObject(NewRef(items[k]), JniHandleOwnership.TransferLocalRef, element_type), k);
            return result;
        }

        public static void CopyArray(IntPtr src, byte[] dest)
        {
            Array.Copy((byte[])Target(src), dest, dest.Length);
        }

        public static void CopyArray(byte[] src, IntPtr dest)
        {
            Array.Copy(src, (byte[])Target(dest), src.Length);
        }
    }
}

namespace Java.Lang
{
    using Android.Runtime;

    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        // Java-side object -> its managed wrapper, so one Java object has one wrapper
        static readonly Dictionary<object, Object> peers = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
        IntPtr handle;

        public IntPtr Handle
        {
            get { return handle; }
        }

        // A managed peer: the Java side sees this object itself
        public Object()
        {
            handle = JNIEnv.NewRef(this);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return;
            // A transferred handle is kept as it is here, since local and global references are
            // one table; Mono.Android makes a global reference from a transferred local one and
            // deletes the local.
            handle = transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewGlobalRef(value) : value;
            lock (peers)
                peers[JNIEnv.Target(handle)] = this;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// An empty body in this stub: the handle and the peers entry stay, whereas Mono.Android's
        /// Dispose releases the peer's global reference and unregisters it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        internal static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            object target = JNIEnv.Target(handle);
            Object known = target as Object;
            lock (peers)
                if (known == null && peers.TryGetValue(target, out Object wrapper) && type.IsInstanceOfType(wrapper))
                    known = wrapper;
            if (known != null)
            {
                if (transfer != JniHandleOwnership.DoNotTransfer)
                    JNIEnv.DeleteLocalRef(handle);
                return known;
            }
            // An interface is wrapped by the invoker that its [Register] names
            Type wrapperType = type;
            if (type.IsInterface)
                wrapperType = type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>().Connector.Replace('/', '+'), true);
            return (IJavaObject)Activator.CreateInstance(wrapperType, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { handle, transfer }, null);
        }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public interface IRunnable : IJavaObject, IDisposable
    {
        void Run();
    }
}

namespace Android.Content
{
    [Android.Runtime.Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract partial class Context : Java.Lang.Object
    {
    }
}

namespace Android.Views
{
    [Android.Runtime.Register("android/view/SurfaceHolder", "", "Android.Views.ISurfaceHolderInvoker")]
    public interface ISurfaceHolder : Android.Runtime.IJavaObject
    {
    }
}
