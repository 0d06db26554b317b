/*
 * Binds com/zebra/adc/decoder/SymbologyConfiguration and its nested Java enum BarcodeSymbologyID
 * as peer types. Each level keeps its own class handle, which JNIEnv.FindClass resolves when
 * class_ref is first read. Each level reports that handle through ThresholdClass and its .NET type
 * through ThresholdType. Neither type adds members beyond what it inherits, so instances come only
 * from wrapping references that Java hands over.
 */
using System;
using Android.Runtime;

namespace Com.Zebra.Adc.Decoder
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='SymbologyConfiguration']"
    [global::Android.Runtime.Register("com/zebra/adc/decoder/SymbologyConfiguration", DoNotGenerateAcw = true)]
    public class SymbologyConfiguration : global::Java.Lang.Object
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/zebra/adc/decoder/SymbologyConfiguration", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(SymbologyConfiguration); }
        }

        protected SymbologyConfiguration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='SymbologyConfiguration.BarcodeSymbologyID']"
        [global::Android.Runtime.Register("com/zebra/adc/decoder/SymbologyConfiguration$BarcodeSymbologyID", DoNotGenerateAcw = true)]
        public sealed class BarcodeSymbologyID : global::Java.Lang.Enum
        {
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref
            {
                // The $ is the JNI spelling of a nested Java class. The outer name alone would
                // resolve SymbologyConfiguration itself.
                get { return JNIEnv.FindClass("com/zebra/adc/decoder/SymbologyConfiguration$BarcodeSymbologyID", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return typeof(BarcodeSymbologyID); }
            }

            /// <summary>
            /// This constructor is internal, unlike the outer class's protected one, so only code
            /// in this assembly can wrap an enum constant's reference.
            /// </summary>
            internal BarcodeSymbologyID(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }
}
