/*
 * Binds the existing Java class com/hsm/barcode/Decoder as a .NET peer type with no members of its
 * own. class_ref resolves the Java class through JNIEnv.FindClass, which keeps the handle in
 * java_class_handle, and the two Threshold properties report this class and type to the binding
 * runtime.
 */
using System;
using Android.Runtime;

namespace Com.Hsm.Barcode
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.hsm.barcode']/class[@name='Decoder']"
    [global::Android.Runtime.Register("com/hsm/barcode/Decoder", DoNotGenerateAcw = true)]
    public class Decoder : global::Java.Lang.Object
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/hsm/barcode/Decoder", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(Decoder); }
        }

        protected Decoder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
