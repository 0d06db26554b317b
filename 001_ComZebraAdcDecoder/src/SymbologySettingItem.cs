/*
 * Peer type for com/imagealgorithmlab/barcode/SymbologySettingItem that adds no members.
 * JNIEnv.FindClass looks up the JNI class handle into java_class_handle, and ThresholdClass hands
 * it to the runtime while ThresholdType names this .NET type.
 */
using System;
using Android.Runtime;

namespace Com.Imagealgorithmlab.Barcode
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.imagealgorithmlab.barcode']/class[@name='SymbologySettingItem']"
    [global::Android.Runtime.Register("com/imagealgorithmlab/barcode/SymbologySettingItem", DoNotGenerateAcw = true)]
    public class SymbologySettingItem : global::Java.Lang.Object
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/imagealgorithmlab/barcode/SymbologySettingItem", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(SymbologySettingItem); }
        }

        /// <summary>
        /// The constructor is protected, so an instance is made only by wrapping an existing Java
        /// object.
        /// </summary>
        protected SymbologySettingItem(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
