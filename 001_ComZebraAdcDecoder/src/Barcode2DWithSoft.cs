/*
 * Exposes the Java class Barcode2DWithSoft to .NET through JNI, together with its nested enums,
 * callback interfaces and runnable inner classes. Each member looks up a JNI field or method ID on
 * first use and caches it in a static field. It then packs any arguments into a stack-allocated
 * JValue buffer and calls Java, making a virtual call when the object is exactly the bound type
 * and a nonvirtual call on ThresholdClass otherwise. Calls also run the other way: each static n_
 * method, built into a delegate by its Get...Handler factory, finds the managed peer with
 * GetObject and calls the virtual managed member, which is how a managed subclass overrides Java
 * behaviour. Invoker classes wrap Java objects that implement the callback interfaces, keeping a
 * per-instance global class reference that Dispose releases.
 */
using System;
using Android.Runtime;

namespace Com.Zebra.Adc.Decoder
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']"
    [global::Android.Runtime.Register("com/zebra/adc/decoder/Barcode2DWithSoft", DoNotGenerateAcw = true)]
    public class Barcode2DWithSoft : global::Java.Lang.Object
    {


        /// <summary>
        /// Caches the JNI field ID of the Java boolean field powerOn. IntPtr.Zero means it has not
        /// been resolved yet, and whichever accessor runs first, get or set, fills it in for both.
        /// </summary>
        static IntPtr powerOn_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/field[@name='powerOn']"
        [Register("powerOn")]
        protected bool PowerOn
        {
            // Reads the Java field itself instead of calling a Java getter, so no Java code runs.
            // The "Z" signature tells JNI the field is a boolean, and the lookup only matches a
            // field of that exact type.
            get
            {
                if (powerOn_jfieldId == IntPtr.Zero)
                    powerOn_jfieldId = JNIEnv.GetFieldID(class_ref, "powerOn", "Z");
                // Handle must refer to a live Java object. The value comes straight from that
                // object's field.
                return JNIEnv.GetBooleanField(Handle, powerOn_jfieldId);
            }
            // Writes the field directly, so no Java method runs. SetPowerOn, by contrast, calls
            // the Java method setPowerOn with the value.
            set
            {
                if (powerOn_jfieldId == IntPtr.Zero)
                    powerOn_jfieldId = JNIEnv.GetFieldID(class_ref, "powerOn", "Z");
                try
                {
                    // The bool is stored as a JNI boolean on the object behind Handle. The empty
                    // finally block releases nothing because no JNI reference is created here.
                    JNIEnv.SetField(Handle, powerOn_jfieldId, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Holds the class reference that FindClass resolves. It is passed by ref so the result can
        /// be stored here and reused by later reads of class_ref, instead of searching by name each
        /// time.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method and field ID lookup of the outer class goes through this property. Each
        /// nested class declares its own class_ref, which hides this one inside its body.
        /// </summary>
        internal static IntPtr class_ref
        {
            // The slash-separated name is the JNI form of the Java class name. If it does not
            // match a loadable class, FindClass fails and every member of this wrapper fails with
            // it.
            get { return JNIEnv.FindClass("com/zebra/adc/decoder/Barcode2DWithSoft", ref java_class_handle); }
        }

        /// <summary>
        /// The class that the nonvirtual branch of every instance call targets. It always names the
        /// bound Java class, even when the managed object is a subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every instance call. When they are equal, the object is
        /// exactly this wrapper type and a normal virtual Java call is made; any managed subclass
        /// takes the nonvirtual path instead.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(Barcode2DWithSoft); }
        }

        /// <summary>
        /// The only constructor shown. It adopts an existing Java reference, and transfer says
        /// whether this wrapper now owns that reference. Managed callers get an instance through
        /// Instance, and the runtime uses this constructor when wrapping objects that arrive from
        /// Java.
        /// </summary>
        protected Barcode2DWithSoft(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Caches the delegate handed to Java for getDecoder. Keeping it in a static field keeps it
        /// alive for as long as native code may call it.
        /// </summary>
        static Delegate cb_getDecoder;


#pragma warning restore CS0649

        /// <summary>
        /// JNI method ID for getDecoder. It is resolved against class_ref the first time Decoder is
        /// read and reused after that.
        /// </summary>
        static IntPtr id_getDecoder;

        /// <summary>
        /// Named in the Register attribute on Decoder. The runtime calls it when a managed subclass
        /// overrides the property. It builds the wrapped delegate once, and JNINativeWrapper adds
        /// the exception handling that is needed at the JNI boundary.
        /// </summary>
        private static Delegate GetGetDecoderHandler()
        {
            if (cb_getDecoder == null)
                cb_getDecoder = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDecoder);
            return cb_getDecoder;
        }

        /// <summary>
        /// Runs when Java calls getDecoder on an object whose override lives in managed code. It
        /// finds the managed peer for native__this, reads the virtual Decoder property and returns
        /// a new local JNI reference to the result, which Java then owns.
        /// </summary>
        private static IntPtr n_GetDecoder(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because native__this belongs to the current JNI frame; looking
            // up the wrapper must not release it.
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Decoder);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getDecoder' and count(parameter)=0]"
        public unsafe virtual global::Com.Hsm.Barcode.Decoder Decoder
        {
            // Binds this getter to the Java method getDecoder with signature
            // "()Lcom/hsm/barcode/Decoder;": no arguments, one object result.
            [Register("getDecoder", "()Lcom/hsm/barcode/Decoder;", "GetGetDecoderHandler")]
            get
            {
                // Resolves the virtual-call ID once. The nonvirtual branch below does not use it
                // and looks up its own ID on ThresholdClass on every call.
                if (id_getDecoder == IntPtr.Zero) id_getDecoder = JNIEnv.GetMethodID(class_ref, "getDecoder", "()Lcom/hsm/barcode/Decoder;");

                try
                {
                    // Exact type makes an ordinary virtual call. For a subclass, a nonvirtual call
                    // runs this class's Java implementation, so a managed override that calls
                    // base.Decoder reaches Java code instead of being sent back into the override
                    // and recursing. TransferLocalRef lets the returned wrapper take over and
                    // release the local reference that Java returned.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Com.Hsm.Barcode.Decoder>(JNIEnv.CallObjectMethod(Handle, id_getDecoder), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Com.Hsm.Barcode.Decoder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDecoder", "()Lcom/hsm/barcode/Decoder;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getDecoder' and count(parameter)=0]"

        static IntPtr id_getInstance;

        /// <summary>
        /// Static getter with no virtual or nonvirtual choice, because static members cannot be
        /// overridden. Each read calls getInstance again and stores nothing on the managed side, so
        /// every read costs one JNI call.
        /// </summary>
        public static unsafe global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft Instance
        {
            // The getter is bound to the static Java method getInstance, whose signature returns
            // this same class.
            [Register("getInstance", "()Lcom/zebra/adc/decoder/Barcode2DWithSoft;", "GetGetInstanceHandler")]
            get
            {
                // A static method needs GetStaticMethodID; GetMethodID would not find it.
                if (id_getInstance == IntPtr.Zero) id_getInstance = JNIEnv.GetStaticMethodID(class_ref, "getInstance", "()Lcom/zebra/adc/decoder/Barcode2DWithSoft;");

                try
                {
                    // The returned local reference is handed to the wrapper with TransferLocalRef.
                    // GetObject can return a wrapper already registered for the same Java object
                    // instead of making a second one.
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft>(JNIEnv.CallStaticObjectMethod(class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getInstance' and count(parameter)=0]"

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='isPowerOn' and count(parameter)=0]"
        static Delegate cb_isPowerOn;

        /// <summary>
        /// ID for isPowerOn. It is shared by all instances because a method ID belongs to the
        /// class, not to an object.
        /// </summary>
        static IntPtr id_isPowerOn;

#pragma warning restore CS1591

        /// <summary>
        /// Handler factory for a managed override of IsPowerOn. The Func shape (env, this)
        /// returning bool mirrors the JNI signature "()Z".
        /// </summary>
        private static Delegate GetIsPowerOnHandler()
        {
            if (cb_isPowerOn == null)
                cb_isPowerOn = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsPowerOn);
            // Later registrations receive the same cached delegate instead of a new one.
            return cb_isPowerOn;
        }

        /// <summary>
        /// Called from Java when a managed subclass overrides IsPowerOn. It forwards to the managed
        /// property and returns the bool to Java.
        /// </summary>
        private static bool n_IsPowerOn(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer without taking ownership of the JNI reference Java passed in.
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsPowerOn;
        }

        /// <summary>
        /// Goes through the Java method isPowerOn, unlike the protected PowerOn property, which
        /// reads the powerOn field directly.
        /// </summary>
        public unsafe virtual bool IsPowerOn
        {
            [Register("isPowerOn", "()Z", "GetIsPowerOnHandler")]
            get
            {
                // Looked up by name and signature on class_ref. The "()Z" signature must match the
                // Java method exactly or the lookup fails.
                if (id_isPowerOn == IntPtr.Zero) id_isPowerOn = JNIEnv.GetMethodID(class_ref, "isPowerOn", "()Z");

                try
                {
                    // Same dispatch rule as the other instance calls: the exact type calls
                    // virtually, and a subclass calls nonvirtually on ThresholdClass.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallBooleanMethod(Handle, id_isPowerOn);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isPowerOn", "()Z"));
                }
                finally
                {
                }
            }

        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='isPowerOn' and count(parameter)=0]"

        static Delegate cb_close;

        /// <summary>
        /// ID for Java close(), with signature "()Z": no arguments and a boolean result.
        /// </summary>
        static IntPtr id_close;

        /// <summary>
        /// Builds, once, the delegate Java uses to reach a managed override of Close.
        /// </summary>
        private static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_Close);
            return cb_close;
        }

        /// <summary>
        /// Java-to-managed path for close. The boolean result of the managed peer's Close is
        /// returned to Java as the method's own result.
        /// </summary>
        private static bool n_Close(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Because Close is virtual, this reaches the most derived managed override.
            return __this.Close();
        }

        /// <summary>
        /// The third Register argument names GetCloseHandler, which the runtime calls only when a
        /// subclass overrides Close.
        /// </summary>
        [Register("close", "()Z", "GetCloseHandler")]
        public unsafe virtual bool Close()
        {
            // Resolved on the first call to Close; later calls reuse the cached ID.
            if (id_close == IntPtr.Zero) id_close = JNIEnv.GetMethodID(class_ref, "close", "()Z");

            try
            {
                // The boolean comes straight from Java. This wrapper adds no checks and keeps no
                // open or closed state of its own.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_close);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "close", "()Z"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='close' and count(parameter)=0]"

        static Delegate cb_disableAllCodeTypes;

        /// <summary>
        /// ID for disableAllCodeTypes, a void call with no arguments.
        /// </summary>
        static IntPtr id_disableAllCodeTypes;

        /// <summary>
        /// The Action shape (env, this) matches the "()V" signature: nothing is passed and nothing
        /// is returned.
        /// </summary>
        private static Delegate GetDisableAllCodeTypesHandler()
        {
            if (cb_disableAllCodeTypes == null)
                cb_disableAllCodeTypes = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_DisableAllCodeTypes);
            return cb_disableAllCodeTypes;
        }

        /// <summary>
        /// Java-to-managed entry. It resolves the managed peer and calls its DisableAllCodeTypes.
        /// </summary>
        private static void n_DisableAllCodeTypes(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DisableAllCodeTypes();
        }

        [Register("disableAllCodeTypes", "()V", "GetDisableAllCodeTypesHandler")]
        public unsafe virtual void DisableAllCodeTypes()
        {
            // Resolved on first use and kept for every later call on any instance.
            if (id_disableAllCodeTypes == IntPtr.Zero) id_disableAllCodeTypes = JNIEnv.GetMethodID(class_ref, "disableAllCodeTypes", "()V");

            try
            {
                // No arguments are marshalled, so unlike the methods with parameters, no JValue
                // buffer is allocated.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_disableAllCodeTypes);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "disableAllCodeTypes", "()V"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='disableAllCodeTypes' and count(parameter)=0]"
        static Delegate cb_enableAllCodeTypes;

        /// <summary>
        /// ID for enableAllCodeTypes, the no-argument void counterpart of disableAllCodeTypes.
        /// </summary>
        static IntPtr id_enableAllCodeTypes;

        /// <summary>
        /// Creates the callback delegate lazily and keeps it for every later registration.
        /// </summary>
        private static Delegate GetEnableAllCodeTypesHandler()
        {
            if (cb_enableAllCodeTypes == null)
                cb_enableAllCodeTypes = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_EnableAllCodeTypes);
            return cb_enableAllCodeTypes;
        }

        /// <summary>
        /// Called by Java only for objects whose class overrides EnableAllCodeTypes in managed
        /// code.
        /// </summary>
        private static void n_EnableAllCodeTypes(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnableAllCodeTypes();
        }

        [Register("enableAllCodeTypes", "()V", "GetEnableAllCodeTypesHandler")]
        public unsafe virtual void EnableAllCodeTypes()
        {
            // "()V" must match the Java declaration exactly for GetMethodID to succeed.
            if (id_enableAllCodeTypes == IntPtr.Zero) id_enableAllCodeTypes = JNIEnv.GetMethodID(class_ref, "enableAllCodeTypes", "()V");

            try
            {
                // The exact type dispatches virtually, and a subclass calls the Java
                // implementation directly so that base calls from an override do not loop.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_enableAllCodeTypes);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "enableAllCodeTypes", "()V"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='enableAllCodeTypes' and count(parameter)=0]"

        static Delegate cb_enableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_;
#pragma warning restore CS0169

#pragma warning disable CS0649
        /// <summary>
        /// ID for enableBarcode. The JNI signature names a nested Java type with '$', so the lookup
        /// only matches a method whose first parameter is the inner type BarcodeSymbologyID of
        /// SymbologyConfiguration.
        /// </summary>
        static IntPtr id_enableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_;

        /// <summary>
        /// Handler whose delegate takes two IntPtr arguments, one for each object parameter, and
        /// returns bool.
        /// </summary>
        private static Delegate GetEnableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_Handler()
        {
            if (cb_enableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_ == null)
                cb_enableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>)n_EnableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_);
            return cb_enableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_;
        }

        /// <summary>
        /// Java-to-managed entry. Both object handles are wrapped with DoNotTransfer, since Java
        /// still owns them for the whole call, and then passed to the managed EnableBarcode.
        /// </summary>
        private static bool n_EnableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Zebra.Adc.Decoder.SymbologyConfiguration.BarcodeSymbologyID p0 = global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.SymbologyConfiguration.BarcodeSymbologyID>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Hsm.Barcode.SymbologyConfig p1 = global::Java.Lang.Object.GetObject<global::Com.Hsm.Barcode.SymbologyConfig>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The managed override's answer becomes Java's boolean return value.
            bool __ret = __this.EnableBarcode(p0, p1);
            return __ret;
        }

        [Register("enableBarcode", "(Lcom/zebra/adc/decoder/SymbologyConfiguration$BarcodeSymbologyID;Lcom/hsm/barcode/SymbologyConfig;)Z", "GetEnableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_Handler")]
        public unsafe virtual bool EnableBarcode(global::Com.Zebra.Adc.Decoder.SymbologyConfiguration.BarcodeSymbologyID p0, global::Com.Hsm.Barcode.SymbologyConfig p1)
        {
            // The signature string lists both parameter types followed by Z, the boolean result.
            if (id_enableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_ == IntPtr.Zero)
                id_enableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_ = JNIEnv.GetMethodID(class_ref, "enableBarcode", "(Lcom/zebra/adc/decoder/SymbologyConfiguration$BarcodeSymbologyID;Lcom/hsm/barcode/SymbologyConfig;)Z");
            try
            {

                // Two-slot argument buffer on the stack. The slot order must follow the parameter
                // order in the JNI signature, or Java receives the objects in the wrong places.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                // JValue over a Java-backed wrapper passes its existing handle. No new reference
                // is created, so the finally block has nothing to release.
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                bool __ret;
                // The dispatch choice decides only how Java is called. The same argument buffer is
                // passed either way.
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(Handle, id_enableBarcode_Lcom_zebra_adc_decoder_SymbologyConfiguration_BarcodeSymbologyID_Lcom_hsm_barcode_SymbologyConfig_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "enableBarcode", "(Lcom/zebra/adc/decoder/SymbologyConfiguration$BarcodeSymbologyID;Lcom/hsm/barcode/SymbologyConfig;)Z"), __args);
                // The boolean from Java is returned without change.
                return __ret;
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='enableBarcode' and count(parameter)=2 and parameter[1 and position()=1] and parameter[2 and position()=2]]"

        static Delegate cb_getCodeTypeList;
        /// <summary>
        /// ID for getCodeTypeList, which returns an array of SymbologySettingItem objects.
        /// </summary>
        static IntPtr id_getCodeTypeList;

        /// <summary>
        /// Handler for a managed override. Its delegate returns an IntPtr, the Java array handed
        /// back to Java.
        /// </summary>
        private static Delegate GetGetCodeTypeListHandler()
        {
            if (cb_getCodeTypeList == null)
                cb_getCodeTypeList = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCodeTypeList);
            return cb_getCodeTypeList;
        }

        /// <summary>
        /// Java-to-managed entry. NewArray turns the managed override's result into a new Java
        /// array, which is returned to Java.
        /// </summary>
        private static IntPtr n_GetCodeTypeList(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray<global::Com.Imagealgorithmlab.Barcode.SymbologySettingItem>(__this.GetCodeTypeList());
        }

        [Register("getCodeTypeList", "()[Lcom/imagealgorithmlab/barcode/SymbologySettingItem;", "GetGetCodeTypeListHandler")]
        public unsafe virtual global::Com.Imagealgorithmlab.Barcode.SymbologySettingItem[] GetCodeTypeList()
        {
            // The "[L...;" part of the signature marks an object array return.
            if (id_getCodeTypeList == IntPtr.Zero) id_getCodeTypeList = JNIEnv.GetMethodID(class_ref, "getCodeTypeList", "()[Lcom/imagealgorithmlab/barcode/SymbologySettingItem;");

            try
            {
                // GetArray copies the Java array into a new managed array of wrappers and, with
                // TransferLocalRef, releases the array reference. Because the result is a copy,
                // writing to it does not change the Java array.
                if (GetType() == ThresholdType)
                    return (global::Com.Imagealgorithmlab.Barcode.SymbologySettingItem[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getCodeTypeList), JniHandleOwnership.TransferLocalRef, typeof(global::Com.Imagealgorithmlab.Barcode.SymbologySettingItem));
                else
                    return (global::Com.Imagealgorithmlab.Barcode.SymbologySettingItem[])JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCodeTypeList", "()[Lcom/imagealgorithmlab/barcode/SymbologySettingItem;")), JniHandleOwnership.TransferLocalRef, typeof(global::Com.Imagealgorithmlab.Barcode.SymbologySettingItem));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getCodeTypeList' and count(parameter)=0]"

        static Delegate cb_getHardwareType;
        /// <summary>
        /// ID for getHardwareType, whose result is a constant of the nested HardwareType enum.
        /// </summary>
        static IntPtr id_getHardwareType;

        /// <summary>
        /// Handler for managed overrides of GetHardwareType, returning the result as a JNI handle.
        /// </summary>
        private static Delegate GetGetHardwareTypeHandler()
        {
            if (cb_getHardwareType == null)
                cb_getHardwareType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetHardwareType);
            return cb_getHardwareType;
        }

        /// <summary>
        /// Converts the managed override's HardwareType into a new local JNI reference so that Java
        /// gets its own reference to return.
        /// </summary>
        private static IntPtr n_GetHardwareType(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetHardwareType());
        }

        [Register("getHardwareType", "()Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;", "GetGetHardwareTypeHandler")]
        public unsafe virtual global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType GetHardwareType()
        {
            // The '$' in the return type marks HardwareType as a nested Java class of
            // Barcode2DWithSoft.
            if (id_getHardwareType == IntPtr.Zero) id_getHardwareType = JNIEnv.GetMethodID(class_ref, "getHardwareType", "()Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;");

            try
            {
                // The returned object wraps one of the HardwareType enum constants.
                // TransferLocalRef hands the Java local reference over to that wrapper.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType>(JNIEnv.CallObjectMethod(Handle, id_getHardwareType), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getHardwareType", "()Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getHardwareType' and count(parameter)=0]"

        static Delegate cb_getNumParameter_I;

        /// <summary>
        /// ID for getNumParameter, signature "(I)I": one int in, one int out.
        /// </summary>
        static IntPtr id_getNumParameter_I;

        /// <summary>
        /// The delegate shape (env, this, int) returning int mirrors "(I)I".
        /// </summary>
        private static Delegate GetGetNumParameter_IHandler()
        {
            if (cb_getNumParameter_I == null)
                cb_getNumParameter_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, int>)n_GetNumParameter_I);
            return cb_getNumParameter_I;
        }

        /// <summary>
        /// The int p0 arrives as a plain value that needs no conversion and is passed unchanged to
        /// the managed override.
        /// </summary>
        private static int n_GetNumParameter_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetNumParameter(p0);
        }

        [Register("getNumParameter", "(I)I", "GetGetNumParameter_IHandler")]
        public unsafe virtual int GetNumParameter(int p0)
        {
            // Resolved once per process and shared by all instances.
            if (id_getNumParameter_I == IntPtr.Zero)
                id_getNumParameter_I = JNIEnv.GetMethodID(class_ref, "getNumParameter", "(I)I");
            try
            { 
                // The one-slot buffer lives in this method's stack frame and is valid only for the
                // duration of the call.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // The int result from Java is returned as is; this wrapper does not check its
                // range.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getNumParameter_I, __args);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getNumParameter", "(I)I"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getNumParameter' and count(parameter)=1 and parameter[1 and position()=1]]"
        static Delegate cb_getNumProperty_I;

        /// <summary>
        /// ID for getNumProperty. It has the same shape as getNumParameter but is a separate Java
        /// method, so the two IDs must not be swapped.
        /// </summary>
        static IntPtr id_getNumProperty_I;

        /// <summary>
        /// Builds the callback delegate for managed overrides of GetNumProperty.
        /// </summary>
        private static Delegate GetGetNumProperty_IHandler()
        {
            if (cb_getNumProperty_I == null)
                cb_getNumProperty_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, int>)n_GetNumProperty_I);
            return cb_getNumProperty_I;
        }

        /// <summary>
        /// Passes p0 through to the managed override and returns its int to Java.
        /// </summary>
        private static int n_GetNumProperty_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetNumProperty(p0);
        }

        [Register("getNumProperty", "(I)I", "GetGetNumProperty_IHandler")]
        public unsafe virtual int GetNumProperty(int p0)
        {
            // Looked up under "getNumProperty", not "getNumParameter", even though the signature
            // is the same.
            if (id_getNumProperty_I == IntPtr.Zero)
                id_getNumProperty_I = JNIEnv.GetMethodID(class_ref, "getNumProperty", "(I)I");
            try
            { 
                // The single int argument is boxed into a JValue slot for the JNI call.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Virtual for the exact type, nonvirtual on ThresholdClass for subclasses.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getNumProperty_I, __args);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getNumProperty", "(I)I"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getNumProperty' and count(parameter)=1 and parameter[1 and position()=1]]"

        static IntPtr id_getScannerIdFromCamera2_Landroid_content_Context_;

        /// <summary>
        /// A static method, so the handler name in Register is empty: it cannot be overridden from
        /// managed code, and no n_ callback or delegate is declared for it.
        /// </summary>
        [Register("getScannerIdFromCamera2", "(Landroid/content/Context;)I", "")]
        public static unsafe int GetScannerIdFromCamera2(global::Android.Content.Context p0)
        {
            // Static method ID, separate from the ID of the GetScannerIdFromCamera variant.
            if (id_getScannerIdFromCamera2_Landroid_content_Context_ == IntPtr.Zero)
                id_getScannerIdFromCamera2_Landroid_content_Context_ = JNIEnv.GetStaticMethodID(class_ref, "getScannerIdFromCamera2", "(Landroid/content/Context;)I");
            try
            {
                // The Context is passed by its existing handle and nothing is freed afterwards;
                // the caller keeps it alive.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);
                // Called on the class, not on an instance, so no Barcode2DWithSoft object is
                // needed. The int result is returned unchanged.
                int __ret = JNIEnv.CallStaticIntMethod(class_ref, id_getScannerIdFromCamera2_Landroid_content_Context_, __args);
                return __ret;
        }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getScannerIdFromCamera2' and count(parameter)=1 and parameter[1 and position()=1]]"

        static IntPtr id_getScannerIdFromCamera_Landroid_content_Context_;

        /// <summary>
        /// Static like GetScannerIdFromCamera2, with the same "(Landroid/content/Context;)I"
        /// signature but a different Java method name.
        /// </summary>
        [Register("getScannerIdFromCamera", "(Landroid/content/Context;)I", "")]
        public static unsafe int GetScannerIdFromCamera(global::Android.Content.Context p0)
        {
            // Cached in its own static field, which is never shared with the "2" variant.
            if (id_getScannerIdFromCamera_Landroid_content_Context_ == IntPtr.Zero)
                id_getScannerIdFromCamera_Landroid_content_Context_ = JNIEnv.GetStaticMethodID(class_ref, "getScannerIdFromCamera", "(Landroid/content/Context;)I");
            try
            {
                // Stack buffer for the single Context argument.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);
                // No instance dispatch applies: the call always targets class_ref.
                int __ret = JNIEnv.CallStaticIntMethod(class_ref, id_getScannerIdFromCamera_Landroid_content_Context_, __args);
                return __ret;
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getScannerIdFromCamera' and count(parameter)=1 and parameter[1 and position()=1]]"
        static Delegate cb_getStrParameter_I;

        /// <summary>
        /// ID for getStrParameter, which maps an int to a Java string.
        /// </summary>
        static IntPtr id_getStrParameter_I;

        /// <summary>
        /// The delegate returns IntPtr because Java expects a string reference back, not a managed
        /// string.
        /// </summary>
        private static Delegate GetGetStrParameter_IHandler()
        {
            if (cb_getStrParameter_I == null)
                cb_getStrParameter_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_GetStrParameter_I);
            return cb_getStrParameter_I;
        }

        /// <summary>
        /// Java-to-managed entry. NewString turns the managed string result into a new Java string
        /// and returns it as a local reference.
        /// </summary>
        private static IntPtr n_GetStrParameter_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.GetStrParameter(p0));
        }

        [Register("getStrParameter", "(I)Ljava/lang/String;", "GetGetStrParameter_IHandler")]
        public unsafe virtual string GetStrParameter(int p0)
        {
            // The signature "(I)Ljava/lang/String;" means an int argument and a java.lang.String
            // result.
            if (id_getStrParameter_I == IntPtr.Zero)
                id_getStrParameter_I = JNIEnv.GetMethodID(class_ref, "getStrParameter", "(I)Ljava/lang/String;");
            try
            { 
                // The int argument needs no conversion and no cleanup.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // GetString converts the returned Java string to a managed string and, under
                // TransferLocalRef, frees the Java local reference.
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle,  id_getStrParameter_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getStrParameter", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getStrParameter' and count(parameter)=1 and parameter[1 and position()=1]]"

        static Delegate cb_getStrProperty_I;

        /// <summary>
        /// ID for getStrProperty, the string-valued counterpart of getNumProperty.
        /// </summary>
        static IntPtr id_getStrProperty_I;

        /// <summary>
        /// Lazily builds the callback delegate for overrides of GetStrProperty.
        /// </summary>
        private static Delegate GetGetStrProperty_IHandler()
        {
            if (cb_getStrProperty_I == null)
                cb_getStrProperty_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_GetStrProperty_I);
            return cb_getStrProperty_I;
        }

        /// <summary>
        /// Converts the managed override's string into a Java string that Java receives as the
        /// return value.
        /// </summary>
        private static IntPtr n_GetStrProperty_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.GetStrProperty(p0));
        }

        [Register("getStrProperty", "(I)Ljava/lang/String;", "GetGetStrProperty_IHandler")]
        public unsafe virtual string GetStrProperty(int p0)
        {
            // Looked up under the name "getStrProperty", so it cannot be confused with
            // getStrParameter despite the identical signature.
            if (id_getStrProperty_I == IntPtr.Zero)
                id_getStrProperty_I = JNIEnv.GetMethodID(class_ref, "getStrProperty", "(I)Ljava/lang/String;");
            try
            { 
                // One JValue slot holds the int argument.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Both branches pass the returned string through GetString, which releases the
                // Java reference once the managed copy exists.
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle,  id_getStrProperty_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getStrProperty", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='getStrProperty' and count(parameter)=1 and parameter[1 and position()=1]]"

        static Delegate cb_open_Landroid_content_Context_;
        /// <summary>
        /// ID for open, which takes an Android Context and returns a boolean.
        /// </summary>
        static IntPtr id_open_Landroid_content_Context_;

        /// <summary>
        /// Handler factory for managed overrides of Open. It registers the delegate taking (env,
        /// this, context).
        /// </summary>
        private static Delegate GetOpen_Landroid_content_Context_Handler()
        {
            if (cb_open_Landroid_content_Context_ == null)
                cb_open_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_Open_Landroid_content_Context_);
            return cb_open_Landroid_content_Context_;
        }

        /// <summary>
        /// Wraps the incoming Context handle without taking ownership and passes it to the managed
        /// Open override.
        /// </summary>
        private static bool n_Open_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Whatever the override returns is sent back to Java as open's result.
            bool __ret = __this.Open(p0);
            return __ret;
        }

        [Register("open", "(Landroid/content/Context;)Z", "GetOpen_Landroid_content_Context_Handler")]
        public unsafe virtual bool Open(global::Android.Content.Context p0)
        {
            // "(Landroid/content/Context;)Z" must match the Java declaration exactly.
            if (id_open_Landroid_content_Context_ == IntPtr.Zero)
                id_open_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "open", "(Landroid/content/Context;)Z");
            try
            {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // The Context goes by its existing handle, so no reference is created or deleted
                // here.
                __args[0] = new JValue(p0);
                bool __ret;
                // Same virtual or nonvirtual choice as the other instance calls, with the argument
                // buffer passed either way.
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(Handle, id_open_Landroid_content_Context_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "open", "(Landroid/content/Context;)Z"), __args);
                // The boolean comes from Java unchanged; no state is recorded on the managed side.
                return __ret;
            }
            finally
            {
        }

        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='open' and count(parameter)=1 and parameter[1 and position()=1]]"
        static Delegate cb_readCameraState;

        /// <summary>
        /// ID for readCameraState, a no-argument method returning int.
        /// </summary>
        static IntPtr id_readCameraState;

        /// <summary>
        /// Delegate for the managed override of ReadCameraState, shaped (env, this) returning int.
        /// </summary>
        private static Delegate GetReadCameraStateHandler()
        {
            if (cb_readCameraState == null)
                cb_readCameraState = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ReadCameraState);
            return cb_readCameraState;
        }

        /// <summary>
        /// Java-to-managed entry that returns the managed override's int to Java.
        /// </summary>
        private static int n_ReadCameraState(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReadCameraState();
        }

        [Register("readCameraState", "()I", "GetReadCameraStateHandler")]
        public unsafe virtual int ReadCameraState()
        {
            // Resolved on first call and reused after that.
            if (id_readCameraState == IntPtr.Zero)
                id_readCameraState = JNIEnv.GetMethodID(class_ref, "readCameraState", "()I");
            try
            { 
                // Neither branch passes arguments; the int from Java is returned as is.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_readCameraState);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "readCameraState", "()I"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='readCameraState' and count(parameter)=0]"
        static Delegate cb_readScannerCameraId;

        /// <summary>
        /// ID for readScannerCameraId, another no-argument int getter.
        /// </summary>
        static IntPtr id_readScannerCameraId;

        /// <summary>
        /// Delegate creation happens once and the result is cached in cb_readScannerCameraId.
        /// </summary>
        private static Delegate GetReadScannerCameraIdHandler()
        {
            if (cb_readScannerCameraId == null)
                cb_readScannerCameraId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ReadScannerCameraId);
            return cb_readScannerCameraId;
        }

        /// <summary>
        /// Forwards a Java call into the managed override of ReadScannerCameraId.
        /// </summary>
        private static int n_ReadScannerCameraId(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReadScannerCameraId();
        }

        [Register("readScannerCameraId", "()I", "GetReadScannerCameraIdHandler")]
        public unsafe virtual int ReadScannerCameraId()
        {
            // "()I": no arguments, int result.
            if (id_readScannerCameraId == IntPtr.Zero)
                id_readScannerCameraId = JNIEnv.GetMethodID(class_ref, "readScannerCameraId", "()I");
            try
            { 
                // Returns Java's int without checking it.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_readScannerCameraId);
                else
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "readScannerCameraId", "()I"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='readScannerCameraId' and count(parameter)=0]"

        static Delegate cb_scan;

        /// <summary>
        /// ID for scan, a void method with no arguments.
        /// </summary>
        static IntPtr id_scan;

        /// <summary>
        /// Delegate factory used only when a managed subclass overrides Scan.
        /// </summary>
        private static Delegate GetScanHandler()
        {
            if (cb_scan == null)
                cb_scan = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Scan);
            return cb_scan;
        }

        /// <summary>
        /// Looks up the managed peer and calls its virtual Scan.
        /// </summary>
        private static void n_Scan(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Scan();
        }

        [Register("scan", "()V", "GetScanHandler")]
        public unsafe virtual void Scan()
        {
            // Resolved the first time Scan is called on any instance.
            if (id_scan == IntPtr.Zero)
                id_scan = JNIEnv.GetMethodID(class_ref, "scan", "()V");
            try
            {

                // Any outcome of the Java call is reported only through callbacks or exceptions,
                // since the method returns nothing.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_scan);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "scan", "()V"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='scan' and count(parameter)=0]"

        static Delegate cb_setCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z;

        /// <summary>
        /// ID for setCodeTypeOnAndOff_IA400S, which takes a CODETYPE constant and a boolean and
        /// returns a boolean.
        /// </summary>
        static IntPtr id_setCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z;

        /// <summary>
        /// Handler whose delegate shape (env, this, IntPtr, bool) returning bool follows the JNI
        /// signature.
        /// </summary>
        private static Delegate GetSetCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_ZHandler()
        {
            if (cb_setCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z == null)
                cb_setCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool, bool>)n_SetCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z);
            return cb_setCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z;
        }

        /// <summary>
        /// Converts the CODETYPE handle into the managed enum wrapper; the bool p1 arrives as a
        /// value.
        /// </summary>
        private static bool n_SetCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE p0 = global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The override's boolean result becomes the Java return value.
            bool __ret = __this.SetCodeTypeOnAndOff_IA400S(p0, p1);
            return __ret;
        }

        [Register("setCodeTypeOnAndOff_IA400S", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;Z)Z", "GetSetCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_ZHandler")]
        public unsafe virtual bool SetCodeTypeOnAndOff_IA400S(global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE p0, bool p1)
        {
            // The '$' in the argument type marks CODETYPE as a class nested in Barcode2DWithSoft.
            if (id_setCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z == IntPtr.Zero)
                id_setCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z = JNIEnv.GetMethodID(class_ref, "setCodeTypeOnAndOff_IA400S", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;Z)Z");

            try
            {
                // Slot 0 takes the CODETYPE object handle and slot 1 the bool as a JNI boolean,
                // matching "(L...CODETYPE;Z)Z".
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);

                bool __ret;
                // The exact type calls virtually; a subclass calls nonvirtually through
                // ThresholdClass.
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(Handle, id_setCodeTypeOnAndOff_IA400S_Lcom_zebra_adc_decoder_Barcode2DWithSoft_CODETYPE_Z, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCodeTypeOnAndOff_IA400S", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;Z)Z"), __args);
                // The Java boolean is returned unchanged.
                return __ret;
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='setCodeTypeOnAndOff_IA400S' and count(parameter)=2 and parameter[1 and position()=1] and parameter[2 and position()=2]]"
	
        static Delegate cb_setDefaultParameters;

        /// <summary>
        /// ID for setDefaultParameters, a no-argument void method.
        /// </summary>
        static IntPtr id_setDefaultParameters;

        /// <summary>
        /// Registers the managed override of SetDefaultParameters with Java.
        /// </summary>
        private static Delegate GetSetDefaultParametersHandler()
        {
            if (cb_setDefaultParameters == null)
                cb_setDefaultParameters = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_SetDefaultParameters);
            return cb_setDefaultParameters;
        }

        /// <summary>
        /// Java-to-managed path that calls the managed peer's SetDefaultParameters.
        /// </summary>
        private static void n_SetDefaultParameters(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDefaultParameters();
        }

        [Register("setDefaultParameters", "()V", "GetSetDefaultParametersHandler")]
        public unsafe virtual void SetDefaultParameters()
        {
            // Looked up once and kept in the static field.
            if (id_setDefaultParameters == IntPtr.Zero)
                id_setDefaultParameters = JNIEnv.GetMethodID(class_ref, "setDefaultParameters", "()V");
            try
            { 

                // No arguments and no result; the JNI call carries only the object and the method
                // ID.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setDefaultParameters);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDefaultParameters", "()V"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='setDefaultParameters' and count(parameter)=0]"

        static Delegate cb_setLicense_IA400S_Ljava_lang_String_;

        /// <summary>
        /// ID for setLicense_IA400S, which takes one Java string and returns nothing.
        /// </summary>
        static IntPtr id_setLicense_IA400S_Ljava_lang_String_;

        /// <summary>
        /// Delegate shape (env, this, IntPtr): the string arrives as a JNI reference.
        /// </summary>
        private static Delegate GetSetLicense_IA400S_Ljava_lang_String_Handler()
        {
            if (cb_setLicense_IA400S_Ljava_lang_String_ == null)
                cb_setLicense_IA400S_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetLicense_IA400S_Ljava_lang_String_);
            return cb_setLicense_IA400S_Ljava_lang_String_;
        }

        /// <summary>
        /// GetString with DoNotTransfer copies Java's string into a managed string without freeing
        /// Java's reference, which still belongs to the caller's frame.
        /// </summary>
        private static void n_SetLicense_IA400S_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetLicense_IA400S(p0);
        }

        [Register("setLicense_IA400S", "(Ljava/lang/String;)V", "GetSetLicense_IA400S_Ljava_lang_String_Handler")]
        public unsafe virtual void SetLicense_IA400S(string p0)
        {
            // "(Ljava/lang/String;)V": one String argument, void result.
            if (id_setLicense_IA400S_Ljava_lang_String_ == IntPtr.Zero)
                id_setLicense_IA400S_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setLicense_IA400S", "(Ljava/lang/String;)V");
            // Created before the try block so the finally block always has the reference to free.
            // This is a new local reference owned by this method.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                // The JValue carries the raw Java string reference just created.
                __args[0] = new JValue(native_p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setLicense_IA400S_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLicense_IA400S", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                // Frees the Java string whether the call returns or throws, so repeated calls do
                // not pile up local references in the current frame.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Cached delegate for setNoDisplayMode, kept alive for Java callers.
        /// </summary>
        static Delegate cb_setNoDisplayMode;

        /// <summary>
        /// ID for setNoDisplayMode, a no-argument void method.
        /// </summary>
        static IntPtr id_setNoDisplayMode;

        /// <summary>
        /// Builds the delegate used when a subclass overrides SetNoDisplayMode.
        /// </summary>
        private static Delegate GetSetNoDisplayModeHandler()
        {
            if (cb_setNoDisplayMode == null)
                cb_setNoDisplayMode = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_SetNoDisplayMode);
            return cb_setNoDisplayMode;
        }

        /// <summary>
        /// Looks up the managed peer and runs its SetNoDisplayMode.
        /// </summary>
        private static void n_SetNoDisplayMode(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetNoDisplayMode();
        }

        [Register("setNoDisplayMode", "()V", "GetSetNoDisplayModeHandler")]
        public unsafe virtual void SetNoDisplayMode()
        {
            // Resolved on first use and shared by all instances.
            if (id_setNoDisplayMode == IntPtr.Zero)
                id_setNoDisplayMode = JNIEnv.GetMethodID(class_ref, "setNoDisplayMode", "()V");
            try
            { 

                // Only the object and method ID are passed; there is nothing to marshal or free.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setNoDisplayMode);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setNoDisplayMode", "()V"));
            }
            finally
            {
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='setNoDisplayMode' and count(parameter)=0]"
        static Delegate cb_setParameter_II;

        /// <summary>
        /// ID for the (int, int) overload. The two SetParameter overloads share a Java name but
        /// differ in JNI signature, so each keeps its own ID, delegate and handler.
        /// </summary>
        static IntPtr id_setParameter_II;

        /// <summary>
        /// Delegate shape (env, this, int, int) returning bool matches "(II)Z".
        /// </summary>
        private static Delegate GetSetParameter_IIHandler()
        {
            if (cb_setParameter_II == null)
                cb_setParameter_II = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, int, bool>)n_SetParameter_II);
            return cb_setParameter_II;
        }

        /// <summary>
        /// Both ints pass straight through to the managed overload taking two ints.
        /// </summary>
        private static bool n_SetParameter_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SetParameter(p0, p1);
        }

        [Register("setParameter", "(II)Z", "GetSetParameter_IIHandler")]
        public unsafe virtual bool SetParameter(int p0, int p1)
        {
            // The "(II)Z" signature picks the int-int overload and not the String one.
            if (id_setParameter_II == IntPtr.Zero)
                id_setParameter_II = JNIEnv.GetMethodID(class_ref, "setParameter", "(II)Z");
            try
            { 

                // Two stack slots hold the ints in parameter order.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                bool __ret;
                // Chooses virtual or nonvirtual dispatch as elsewhere; the argument buffer is the
                // same either way.
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(Handle, id_setParameter_II, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setParameter", "(II)Z"), __args);
                // Returns Java's boolean without interpreting it.
                return __ret;
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='setParameter' and count(parameter)=2 and parameter[1 and position()=1] and parameter[2 and position()=2]]"

        static Delegate cb_setParameter_ILjava_lang_String_;
        /// <summary>
        /// ID for the (int, String) overload of setParameter.
        /// </summary>
        static IntPtr id_setParameter_ILjava_lang_String_;

        /// <summary>
        /// Handler for overrides of the string overload. Its delegate takes the string as an
        /// IntPtr.
        /// </summary>
        private static Delegate GetSetParameter_ILjava_lang_String_Handler()
        {
            if (cb_setParameter_ILjava_lang_String_ == null)
                cb_setParameter_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr, bool>)n_SetParameter_ILjava_lang_String_);
            return cb_setParameter_ILjava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string to a managed string without taking Java's reference, then calls
        /// the managed overload taking an int and a string.
        /// </summary>
        private static bool n_SetParameter_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.SetParameter(p0, p1);
            return __ret;
        }

        [Register("setParameter", "(ILjava/lang/String;)Z", "GetSetParameter_ILjava_lang_String_Handler")]
        public unsafe virtual bool SetParameter(int p0, string p1)
        {
            // "(ILjava/lang/String;)Z" selects this overload on the Java side.
            if (id_setParameter_ILjava_lang_String_ == IntPtr.Zero)
                id_setParameter_ILjava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setParameter", "(ILjava/lang/String;)Z");
            // The string argument needs a new Java string, unlike the int-only overload; it is
            // freed in the finally block below.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                // Slot 1 carries the new Java string reference, slot 0 the int.
                __args[1] = new JValue(native_p1);

				bool __ret;
                // The same dispatch rule as the other instance methods.
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(Handle, id_setParameter_ILjava_lang_String_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setParameter", "(ILjava/lang/String;)Z"), __args);
				// The boolean is captured first so the finally block can free the string before
				// the method returns.
				return __ret;
			}
			finally
			{
                // Frees the temporary Java string even if the Java call throws.
                JNIEnv.DeleteLocalRef(native_p1);
			}
		}

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='setParameter' and count(parameter)=2 and parameter[1 and position()=1] and parameter[2 and position()=2]]"

        static Delegate cb_setPowerOn_Z;

        /// <summary>
        /// ID for setPowerOn, taking a boolean and returning nothing.
        /// </summary>
        static IntPtr id_setPowerOn_Z;

        /// <summary>
        /// Delegate for managed overrides of the protected SetPowerOn.
        /// </summary>
        private static Delegate GetSetPowerOn_ZHandler()
        {
            if (cb_setPowerOn_Z == null)
                cb_setPowerOn_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetPowerOn_Z);
            return cb_setPowerOn_Z;
        }

        /// <summary>
        /// Passes the incoming bool unchanged to the managed override.
        /// </summary>
        private static void n_SetPowerOn_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetPowerOn(p0);
        }

        /// <summary>
        /// Protected, so only subclasses call it. Unlike the PowerOn setter, which writes the
        /// field, this runs the Java method setPowerOn.
        /// </summary>
        [Register("setPowerOn", "(Z)V", "GetSetPowerOn_ZHandler")]
        protected unsafe virtual void SetPowerOn(bool p0)
        {
            // "(Z)V": one boolean argument, no result.
            if (id_setPowerOn_Z == IntPtr.Zero)
                id_setPowerOn_Z = JNIEnv.GetMethodID(class_ref, "setPowerOn", "(Z)V");
            try
            { 
                // One-slot buffer that carries the bool as a JNI boolean.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Subclasses go through the nonvirtual branch, so base.SetPowerOn from an override
                // reaches Java's implementation.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setPowerOn_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPowerOn", "(Z)V"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='setPowerOn' and count(parameter)=1 and parameter[1 and position()=1]]"

        static Delegate cb_setPreviewDisplay_Landroid_view_SurfaceHolder_;

        /// <summary>
        /// ID for setPreviewDisplay, which takes an Android SurfaceHolder.
        /// </summary>
        static IntPtr id_setPreviewDisplay_Landroid_view_SurfaceHolder_;

        /// <summary>
        /// Handler factory for overrides of SetPreviewDisplay.
        /// </summary>
        private static Delegate GetSetPreviewDisplay_Landroid_view_SurfaceHolder_Handler()
        {
            if (cb_setPreviewDisplay_Landroid_view_SurfaceHolder_ == null)
                cb_setPreviewDisplay_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetPreviewDisplay_Landroid_view_SurfaceHolder_);
            return cb_setPreviewDisplay_Landroid_view_SurfaceHolder_;
        }

        /// <summary>
        /// Java-to-managed entry that hands the surface holder to the managed override.
        /// </summary>
        private static void n_SetPreviewDisplay_Landroid_view_SurfaceHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject for an interface type returns the existing managed implementation or, when
            // there is none, a wrapper that forwards calls to the Java object.
            global::Android.Views.ISurfaceHolder p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ISurfaceHolder>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetPreviewDisplay(p0);
        }

        [Register("setPreviewDisplay", "(Landroid/view/SurfaceHolder;)V", "GetSetPreviewDisplay_Landroid_view_SurfaceHolder_Handler")]
        public unsafe virtual void SetPreviewDisplay(global::Android.Views.ISurfaceHolder p0)
        {
            // The signature names the Android interface type android/view/SurfaceHolder.
            if (id_setPreviewDisplay_Landroid_view_SurfaceHolder_ == IntPtr.Zero)
                id_setPreviewDisplay_Landroid_view_SurfaceHolder_ = JNIEnv.GetMethodID(class_ref, "setPreviewDisplay", "(Landroid/view/SurfaceHolder;)V");
            try
            { 
                // The holder is passed by its existing handle; nothing is created or freed.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Virtual for the exact type, nonvirtual for subclasses.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setPreviewDisplay_Landroid_view_SurfaceHolder_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPreviewDisplay", "(Landroid/view/SurfaceHolder;)V"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='setPreviewDisplay' and count(parameter)=1 and parameter[1 and position()=1]]"

        static Delegate cb_setScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_;

        /// <summary>
        /// ID for setScanCallback, which registers an IScanCallback object with the Java side.
        /// </summary>
        static IntPtr id_setScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_;

        /// <summary>
        /// Delegate factory for managed overrides of SetScanCallback.
        /// </summary>
        private static Delegate GetSetScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_Handler()
        {
            if (cb_setScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_ == null)
                cb_setScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_);
            return cb_setScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_;
        }

        /// <summary>
        /// Java-to-managed entry that wraps the callback handle and passes it to the managed
        /// override.
        /// </summary>
        private static void n_SetScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // If the Java object has no managed peer, the runtime builds an IScanCallbackInvoker,
            // the type named in the Register attribute of the interface.
            global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.IScanCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.IScanCallback>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetScanCallback(p0);
        }

        [Register("setScanCallback", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$ScanCallback;)V", "GetSetScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_Handler")]
        public unsafe virtual void SetScanCallback(global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.IScanCallback p0)
        {
            // The signature refers to the nested Java interface ScanCallback through '$'.
            if (id_setScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_ == IntPtr.Zero)
                id_setScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_ = JNIEnv.GetMethodID(class_ref, "setScanCallback", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$ScanCallback;)V");
            try
            { 
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                // The callback must be Java-backed, since IScanCallback extends IJavaObject, so
                // that Java has a handle to keep and call. A managed implementation that derives
                // from Java.Lang.Object has a Java peer that forwards onScanComplete back to it.
                __args[0] = new JValue(p0);

                // The call itself returns nothing; results come later through OnScanComplete on
                // the callback.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setScanCallback_Lcom_zebra_adc_decoder_Barcode2DWithSoft_ScanCallback_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setScanCallback", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$ScanCallback;)V"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='setScanCallback' and count(parameter)=1 and parameter[1 and position()=1]]"
        static Delegate cb_setTimeOut_I;

        /// <summary>
        /// ID for setTimeOut, taking one int.
        /// </summary>
        static IntPtr id_setTimeOut_I;

        /// <summary>
        /// Delegate shape (env, this, int) for managed overrides.
        /// </summary>
        private static Delegate GetSetTimeOut_IHandler()
        {
            if (cb_setTimeOut_I == null)
                cb_setTimeOut_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetTimeOut_I);
            return cb_setTimeOut_I;
        }

        /// <summary>
        /// Passes p0 unchanged to the managed SetTimeOut.
        /// </summary>
        private static void n_SetTimeOut_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetTimeOut(p0);
        }

        [Register("setTimeOut", "(I)V", "GetSetTimeOut_IHandler")]
        public unsafe virtual void SetTimeOut(int p0)
        {
            // "(I)V": one int argument, void result.
            if (id_setTimeOut_I == IntPtr.Zero)
                id_setTimeOut_I = JNIEnv.GetMethodID(class_ref, "setTimeOut", "(I)V");
            try
            { 
                // This wrapper does not check or convert p0; Java receives exactly the int given.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Same dispatch rule as every other instance member.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setTimeOut_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setTimeOut", "(I)V"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='setTimeOut' and count(parameter)=1 and parameter[1 and position()=1]]"

        static Delegate cb_startHandsFree;

        /// <summary>
        /// ID for startHandsFree, a no-argument method returning a boolean.
        /// </summary>
        static IntPtr id_startHandsFree;

        /// <summary>
        /// Builds the callback delegate for a managed override of StartHandsFree.
        /// </summary>
        private static Delegate GetStartHandsFreeHandler()
        {
            if (cb_startHandsFree == null)
                cb_startHandsFree = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_StartHandsFree);
            return cb_startHandsFree;
        }

        /// <summary>
        /// Returns the managed override's boolean to Java.
        /// </summary>
        private static bool n_StartHandsFree(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.StartHandsFree();
        }

        [Register("startHandsFree", "()Z", "GetStartHandsFreeHandler")]
        public unsafe virtual bool StartHandsFree()
        {
            // Looked up once and reused on every later call.
            if (id_startHandsFree == IntPtr.Zero)
                id_startHandsFree = JNIEnv.GetMethodID(class_ref, "startHandsFree", "()Z");
            try
            { 

                // The boolean from Java is returned as is; this wrapper keeps no flag for
                // hands-free mode.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_startHandsFree);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "startHandsFree", "()Z"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='startHandsFree' and count(parameter)=0]"

        static Delegate cb_startPreview;

        /// <summary>
        /// ID for startPreview, a void method with no arguments.
        /// </summary>
        static IntPtr id_startPreview;

        /// <summary>
        /// Delegate factory for overrides of StartPreview.
        /// </summary>
        private static Delegate GetStartPreviewHandler()
        {
            if (cb_startPreview == null)
                cb_startPreview = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StartPreview);
            return cb_startPreview;
        }

        /// <summary>
        /// Java-to-managed path that runs the managed StartPreview.
        /// </summary>
        private static void n_StartPreview(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartPreview();
        }

        [Register("startPreview", "()V", "GetStartPreviewHandler")]
        public unsafe virtual void StartPreview()
        {
            // Resolved on first call.
            if (id_startPreview == IntPtr.Zero)
                id_startPreview = JNIEnv.GetMethodID(class_ref, "startPreview", "()V");
            try
            { 

                // Nothing is passed and nothing returned; only the dispatch choice differs between
                // branches.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_startPreview);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "startPreview", "()V"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='startPreview' and count(parameter)=0]"

        static Delegate cb_startViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_;

        /// <summary>
        /// ID for startViewFinder, which takes a VideoCallback object.
        /// </summary>
        static IntPtr id_startViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_;

        /// <summary>
        /// Handler for managed overrides of StartViewFinder, taking the callback as an IntPtr.
        /// </summary>
        private static Delegate GetStartViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_Handler()
        {
            if (cb_startViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_ == null)
                cb_startViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_StartViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_);
            return cb_startViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_;
        }

        /// <summary>
        /// Wraps the incoming callback handle without ownership and passes it to the managed
        /// override.
        /// </summary>
        private static void n_StartViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java callback with no managed peer is wrapped in IVideoCallbackInvoker.
            global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.IVideoCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.IVideoCallback>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.StartViewFinder(p0);
        }

        [Register("startViewFinder", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$VideoCallback;)V", "GetStartViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_Handler")]
        public unsafe virtual void StartViewFinder(global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.IVideoCallback p0)
        {
            // The '$' names the nested Java interface VideoCallback.
            if (id_startViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_ == IntPtr.Zero)
                id_startViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_ = JNIEnv.GetMethodID(class_ref, "startViewFinder", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$VideoCallback;)V");
            try
            { 
                // The callback object's handle fills the single argument slot.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Frames reach managed code later through OnVideoFrame on the callback, not
                // through this call.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_startViewFinder_Lcom_zebra_adc_decoder_Barcode2DWithSoft_VideoCallback_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "startViewFinder", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$VideoCallback;)V"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='startViewFinder' and count(parameter)=1 and parameter[1 and position()=1]]"

        static Delegate cb_stopHandsFree;

        /// <summary>
        /// ID for stopHandsFree, a no-argument boolean method paired by name with startHandsFree.
        /// </summary>
        static IntPtr id_stopHandsFree;

        /// <summary>
        /// Delegate creation for overrides of StopHandsFree.
        /// </summary>
        private static Delegate GetStopHandsFreeHandler()
        {
            if (cb_stopHandsFree == null)
                cb_stopHandsFree = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_StopHandsFree);
            return cb_stopHandsFree;
        }

        /// <summary>
        /// Forwards Java's call to the managed override and returns its boolean.
        /// </summary>
        private static bool n_StopHandsFree(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.StopHandsFree();
        }

        [Register("stopHandsFree", "()Z", "GetStopHandsFreeHandler")]
        public unsafe virtual bool StopHandsFree()
        {
            // Resolved on first use.
            if (id_stopHandsFree == IntPtr.Zero)
                id_stopHandsFree = JNIEnv.GetMethodID(class_ref, "stopHandsFree", "()Z");
            try
            { 

                // Java's boolean result is returned without change.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_stopHandsFree);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "stopHandsFree", "()Z"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='stopHandsFree' and count(parameter)=0]"

        static Delegate cb_stopPreview;

        /// <summary>
        /// ID for stopPreview, the no-argument void counterpart of startPreview.
        /// </summary>
        static IntPtr id_stopPreview;

        /// <summary>
        /// Builds the callback delegate once and caches it.
        /// </summary>
        private static Delegate GetStopPreviewHandler()
        {
            if (cb_stopPreview == null)
                cb_stopPreview = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StopPreview);
            return cb_stopPreview;
        }

        /// <summary>
        /// Runs the managed StopPreview when Java calls an overridden stopPreview.
        /// </summary>
        private static void n_StopPreview(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopPreview();
        }

        [Register("stopPreview", "()V", "GetStopPreviewHandler")]
        public unsafe virtual void StopPreview()
        {
            // "()V": no arguments, no result.
            if (id_stopPreview == IntPtr.Zero)
                id_stopPreview = JNIEnv.GetMethodID(class_ref, "stopPreview", "()V");
            try
            { 

                // Virtual call for the exact type, nonvirtual for subclasses.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_stopPreview);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "stopPreview", "()V"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='stopPreview' and count(parameter)=0]"

        static Delegate cb_stopScan;

        /// <summary>
        /// ID for stopScan, a no-argument void method.
        /// </summary>
        static IntPtr id_stopScan;

        /// <summary>
        /// Delegate factory for managed overrides of StopScan.
        /// </summary>
        private static Delegate GetStopScanHandler()
        {
            if (cb_stopScan == null)
                cb_stopScan = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StopScan);
            return cb_stopScan;
        }

        /// <summary>
        /// Looks up the managed peer and calls its StopScan.
        /// </summary>
        private static void n_StopScan(IntPtr jnienv, IntPtr native__this)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopScan();
        }

        [Register("stopScan", "()V", "GetStopScanHandler")]
        public unsafe virtual void StopScan()
        {
            // Resolved once and shared by all instances.
            if (id_stopScan == IntPtr.Zero)
                id_stopScan = JNIEnv.GetMethodID(class_ref, "stopScan", "()V");
            try
            { 
                // No arguments to marshal; the call carries only the object and the method ID.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_stopScan);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "stopScan", "()V"));
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='stopScan' and count(parameter)=0]"

        static Delegate cb_takePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_;

        /// <summary>
        /// ID for takePicture, which takes a PictureCallback object.
        /// </summary>
        static IntPtr id_takePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_;

        /// <summary>
        /// Handler for overrides of TakePicture, taking the callback as an IntPtr.
        /// </summary>
        private static Delegate GetTakePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_Handler()
        {
            if (cb_takePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_ == null)
                cb_takePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_TakePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_);
            return cb_takePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_;
        }

        /// <summary>
        /// Wraps the callback handle without taking ownership and passes it to the managed
        /// TakePicture.
        /// </summary>
        private static void n_TakePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java callback with no managed peer is wrapped in IPictureCallbackInvoker.
            global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.IPictureCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.IPictureCallback>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TakePicture(p0);
        }

        [Register("takePicture", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$PictureCallback;)V", "GetTakePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_Handler")]
        public unsafe virtual void TakePicture(global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.IPictureCallback p0)
        {
            // The signature refers to the nested Java interface PictureCallback.
            if (id_takePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_ == IntPtr.Zero)
                id_takePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_ = JNIEnv.GetMethodID(class_ref, "takePicture", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$PictureCallback;)V");
            try
            { 
                // Single slot holding the callback's handle.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Image data comes back later through OnPictureTaken on the callback, not from
                // this call.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_takePicture_Lcom_zebra_adc_decoder_Barcode2DWithSoft_PictureCallback_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "takePicture", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft$PictureCallback;)V"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='takePicture' and count(parameter)=1 and parameter[1 and position()=1]]"

        static Delegate cb_writeCameraState_I;

        /// <summary>
        /// ID for writeCameraState, taking one int.
        /// </summary>
        static IntPtr id_writeCameraState_I;

        /// <summary>
        /// Delegate shape (env, this, int) for overrides.
        /// </summary>
        private static Delegate GetWriteCameraState_IHandler()
        {
            if (cb_writeCameraState_I == null)
                cb_writeCameraState_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_WriteCameraState_I);
            return cb_writeCameraState_I;
        }

        /// <summary>
        /// Passes the int to the managed WriteCameraState unchanged.
        /// </summary>
        private static void n_WriteCameraState_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.WriteCameraState(p0);
        }

        [Register("writeCameraState", "(I)V", "GetWriteCameraState_IHandler")]
        public unsafe virtual void WriteCameraState(int p0)
        {
            // "(I)V": one int, void.
            if (id_writeCameraState_I == IntPtr.Zero)
                id_writeCameraState_I = JNIEnv.GetMethodID(class_ref, "writeCameraState", "(I)V");
            try
            { 
                // The int is placed in the only argument slot with no range check.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Same dispatch rule as the other instance members.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_writeCameraState_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "writeCameraState", "(I)V"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='writeCameraState' and count(parameter)=1 and parameter[1 and position()=1]]"

        static Delegate cb_writeScannerCameraId_I;

        /// <summary>
        /// ID for writeScannerCameraId, taking one int.
        /// </summary>
        static IntPtr id_writeScannerCameraId_I;

        /// <summary>
        /// Builds the delegate for overrides of WriteScannerCameraId.
        /// </summary>
        private static Delegate GetWriteScannerCameraId_IHandler()
        {
            if (cb_writeScannerCameraId_I == null)
                cb_writeScannerCameraId_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_WriteScannerCameraId_I);
            return cb_writeScannerCameraId_I;
        }

        /// <summary>
        /// Java-to-managed entry that forwards p0.
        /// </summary>
        private static void n_WriteScannerCameraId_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.WriteScannerCameraId(p0);
        }

        [Register("writeScannerCameraId", "(I)V", "GetWriteScannerCameraId_IHandler")]
        public unsafe virtual void WriteScannerCameraId(int p0)
        {
            // Looked up under the exact Java name writeScannerCameraId.
            if (id_writeScannerCameraId_I == IntPtr.Zero)
                id_writeScannerCameraId_I = JNIEnv.GetMethodID(class_ref, "writeScannerCameraId", "(I)V");
            try
            { 
                // One-slot buffer for the int argument.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Virtual for the exact type, nonvirtual on ThresholdClass for subclasses.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_writeScannerCameraId_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "writeScannerCameraId", "(I)V"), __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft']/method[@name='writeScannerCameraId' and count(parameter)=1 and parameter[1 and position()=1]]"

        static Delegate cb_writeScannerState_I;

        /// <summary>
        /// ID for writeScannerState, taking one int.
        /// </summary>
        static IntPtr id_writeScannerState_I;

        /// <summary>
        /// Delegate factory for overrides of WriteScannerState.
        /// </summary>
        private static Delegate GetWriteScannerState_IHandler()
        {
            if (cb_writeScannerState_I == null)
                cb_writeScannerState_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_WriteScannerState_I);
            return cb_writeScannerState_I;
        }

        /// <summary>
        /// Calls the managed WriteScannerState with the int Java passed.
        /// </summary>
        private static void n_WriteScannerState_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Barcode2DWithSoft __this = global::Java.Lang.Object.GetObject<Barcode2DWithSoft>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.WriteScannerState(p0);
        }

        [Register("writeScannerState", "(I)V", "GetWriteScannerState_IHandler")]
        public unsafe virtual void WriteScannerState(int p0)
        {
            // Resolved on first call and reused.
            if (id_writeScannerState_I == IntPtr.Zero)
                id_writeScannerState_I = JNIEnv.GetMethodID(class_ref, "writeScannerState", "(I)V");
            try
            { 
                // The int goes to Java as given.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
                __args[0] = new JValue(p0);

                // Last of the instance calls; the same dispatch pattern applies.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_writeScannerState_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "writeScannerState", "(I)V"), __args);
            }
            finally
            {
            }
        }

        #region Sub-Classes
        // Metadata.xml XPath class reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']"
        [global::Android.Runtime.Register("com/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE", DoNotGenerateAcw = true)]
        public sealed class CODETYPE : global::Java.Lang.Enum
        {

            /// <summary>
            /// Field ID for the enum constant AZTEC. Only the ID is cached: each read of the
            /// property fetches the static field from Java again.
            /// </summary>
            static IntPtr AZTEC_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='AZTEC']"
            [Register("AZTEC")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Aztec
            {
                // Java enum constants are single objects, so every read refers to the same Java
                // object, though each read makes a JNI call.
                get
                {
                    // Inside CODETYPE, class_ref is CODETYPE's own class reference, so the lookup
                    // targets the enum class, not Barcode2DWithSoft.
                    if (AZTEC_jfieldId == IntPtr.Zero)
                        AZTEC_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "AZTEC", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    // Returns a new local reference to the constant.
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, AZTEC_jfieldId);
                    // TransferLocalRef lets the wrapper take over and free that local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for the constant C11, cached the same way.
            /// </summary>
            static IntPtr C11_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='C11']"
            [Register("C11")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE C11
            {
                // Reads the static field each time; no managed copy of the constant is kept.
                get
                {
                    // The type signature must name CODETYPE itself, since the field's type is the
                    // enum.
                    if (C11_jfieldId == IntPtr.Zero)
                        C11_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "C11", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, C11_jfieldId);
                    // The wrapper takes the local reference and releases it.
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for C128.
            /// </summary>
            static IntPtr C128_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='C128']"
            [Register("C128")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE C128
            {
                get
                {
                    // Resolved on first access of C128.
                    if (C128_jfieldId == IntPtr.Zero)
                        C128_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "C128", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, C128_jfieldId);
                    // Wraps the Java constant for managed use.
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for C39.
            /// </summary>
            static IntPtr C39_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='C39']"
            [Register("C39")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE C39
            {
                get
                {
                    // Looked up with GetStaticFieldID because enum constants are static fields.
                    if (C39_jfieldId == IntPtr.Zero)
                        C39_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "C39", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, C39_jfieldId);
                    // TransferLocalRef passes ownership of the field read's reference to the
                    // wrapper.
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for C93.
            /// </summary>
            static IntPtr C93_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='C93']"
            [Register("C93")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE C93
            {
                get
                {
                    // The cached ID is reused by every later read of C93.
                    if (C93_jfieldId == IntPtr.Zero)
                        C93_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "C93", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, C93_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for CODEBLOCK_F, exposed in managed code as CodeblockF.
            /// </summary>
            static IntPtr CODEBLOCK_F_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='CODEBLOCK_F']"
            [Register("CODEBLOCK_F")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE CodeblockF
            {
                get
                {
                    // The Java field name keeps its underscore; only the managed property name
                    // differs.
                    if (CODEBLOCK_F_jfieldId == IntPtr.Zero)
                        CODEBLOCK_F_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "CODEBLOCK_F", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, CODEBLOCK_F_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for DATA_MATRIX, exposed as DataMatrix.
            /// </summary>
            static IntPtr DATA_MATRIX_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='DATA_MATRIX']"
            [Register("DATA_MATRIX")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE DataMatrix
            {
                get
                {
                    // Resolved against the CODETYPE class on first access.
                    if (DATA_MATRIX_jfieldId == IntPtr.Zero)
                        DATA_MATRIX_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "DATA_MATRIX", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, DATA_MATRIX_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for GS1_DATABAR, exposed as Gs1Databar.
            /// </summary>
            static IntPtr GS1_DATABAR_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='GS1_DATABAR']"
            [Register("GS1_DATABAR")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Gs1Databar
            {
                get
                {
                    // The JNI lookup uses the Java spelling GS1_DATABAR.
                    if (GS1_DATABAR_jfieldId == IntPtr.Zero)
                        GS1_DATABAR_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "GS1_DATABAR", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, GS1_DATABAR_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for HAXIN, exposed as Haxin.
            /// </summary>
            static IntPtr HAXIN_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='HAXIN']"
            [Register("HAXIN")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Haxin
            {
                get
                {
                    // Cached after the first read.
                    if (HAXIN_jfieldId == IntPtr.Zero)
                        HAXIN_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "HAXIN", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, HAXIN_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for I25.
            /// </summary>
            static IntPtr I25_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='I25']"
            [Register("I25")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE I25
            {
                get
                {
                    // Static field lookup on the enum class.
                    if (I25_jfieldId == IntPtr.Zero)
                        I25_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "I25", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, I25_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for MATRIX_25, exposed as Matrix25.
            /// </summary>
            static IntPtr MATRIX_25_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='MATRIX_25']"
            [Register("MATRIX_25")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Matrix25
            {
                get
                {
                    // Uses the underscored Java name for the lookup.
                    if (MATRIX_25_jfieldId == IntPtr.Zero)
                        MATRIX_25_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "MATRIX_25", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, MATRIX_25_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for MAXICODE.
            /// </summary>
            static IntPtr MAXICODE_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='MAXICODE']"
            [Register("MAXICODE")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Maxicode
            {
                get
                {
                    // Resolved once, then reused.
                    if (MAXICODE_jfieldId == IntPtr.Zero)
                        MAXICODE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "MAXICODE", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, MAXICODE_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for MICROPDF.
            /// </summary>
            static IntPtr MICROPDF_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='MICROPDF']"
            [Register("MICROPDF")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Micropdf
            {
                get
                {
                    // Static field lookup on CODETYPE.
                    if (MICROPDF_jfieldId == IntPtr.Zero)
                        MICROPDF_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "MICROPDF", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, MICROPDF_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for MSI.
            /// </summary>
            static IntPtr MSI_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='MSI']"
            [Register("MSI")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Msi
            {
                get
                {
                    // Cached for every later read.
                    if (MSI_jfieldId == IntPtr.Zero)
                        MSI_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "MSI", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, MSI_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for PDF417.
            /// </summary>
            static IntPtr PDF417_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='PDF417']"
            [Register("PDF417")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Pdf417
            {
                get
                {
                    // Resolved on the first access of Pdf417.
                    if (PDF417_jfieldId == IntPtr.Zero)
                        PDF417_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "PDF417", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, PDF417_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for QR_CODE, exposed as QrCode.
            /// </summary>
            static IntPtr QR_CODE_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='QR_CODE']"
            [Register("QR_CODE")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE QrCode
            {
                get
                {
                    // Java name with underscore, managed name without.
                    if (QR_CODE_jfieldId == IntPtr.Zero)
                        QR_CODE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "QR_CODE", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, QR_CODE_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for STRAIGHT_25, exposed as Straight25.
            /// </summary>
            static IntPtr STRAIGHT_25_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='STRAIGHT_25']"
            [Register("STRAIGHT_25")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Straight25
            {
                get
                {
                    // Looked up on the enum class on first use.
                    if (STRAIGHT_25_jfieldId == IntPtr.Zero)
                        STRAIGHT_25_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "STRAIGHT_25", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, STRAIGHT_25_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for TELEPEN.
            /// </summary>
            static IntPtr TELEPEN_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='TELEPEN']"
            [Register("TELEPEN")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Telepen
            {
                get
                {
                    // Cached after the first read.
                    if (TELEPEN_jfieldId == IntPtr.Zero)
                        TELEPEN_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "TELEPEN", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, TELEPEN_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for TRIOPTIC.
            /// </summary>
            static IntPtr TRIOPTIC_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='TRIOPTIC']"
            [Register("TRIOPTIC")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Trioptic
            {
                get
                {
                    // Static field lookup on CODETYPE.
                    if (TRIOPTIC_jfieldId == IntPtr.Zero)
                        TRIOPTIC_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "TRIOPTIC", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, TRIOPTIC_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Field ID for UPC, the last CODETYPE constant bound here.
            /// </summary>
            static IntPtr UPC_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/field[@name='UPC']"
            [Register("UPC")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE Upc
            {
                get
                {
                    // Resolved once per process.
                    if (UPC_jfieldId == IntPtr.Zero)
                        UPC_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "UPC", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, UPC_jfieldId);
                    // As with the other constants, the wrapper takes over the local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// CODETYPE's own class reference store, separate from the outer class's
            /// java_class_handle.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Hides the outer class_ref within CODETYPE, so every ID lookup in this enum targets
            /// the nested class.
            /// </summary>
            internal static IntPtr class_ref
            {
                // The '$' in the name is how JNI spells a nested class.
                get { return JNIEnv.FindClass("com/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE", ref java_class_handle); }
            }

            /// <summary>
            /// Used only by the base Java.Lang.Object machinery here; no member of CODETYPE takes a
            /// nonvirtual branch.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// CODETYPE is sealed, so GetType() always equals this type.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(CODETYPE); }
            }

            /// <summary>
            /// Internal: instances are created only by the runtime when wrapping Java enum
            /// constants, never by callers.
            /// </summary>
            internal CODETYPE(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/method[@name='getValue' and count(parameter)=0]"
            static IntPtr id_getValue;

            /// <summary>
            /// Calls the Java method getValue and returns a managed string. There is no virtual or
            /// nonvirtual choice because the sealed type cannot be subclassed.
            /// </summary>
            public string Value
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/method[@name='getValue' and count(parameter)=0]"
				[Register("getValue", "()Ljava/lang/String;", "GetGetValueHandler")]
				get {
                    // Method ID resolved on the first read of Value.
                    if (id_getValue == IntPtr.Zero)
                        id_getValue = JNIEnv.GetMethodID(class_ref, "getValue", "()Ljava/lang/String;");

                    // The empty finally block has nothing to release, since GetString frees the
                    // returned reference itself.
                    try {
                        // TransferLocalRef makes GetString free the Java string once the managed
                        // copy exists.
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
                    }
                    finally {
                    }
                }
            }

            /// <summary>
            /// Static method ID for CODETYPE.valueOf(String).
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/method[@name='valueOf' and count(parameter)=1 and parameter[1 and position()=1]]"
            [Register("valueOf", "(Ljava/lang/String;)Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;", "")]
            public static unsafe global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE ValueOf(string p0)
            {
                // Looked up with GetStaticMethodID because valueOf is static.
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                // A new local Java string for the name, freed in the finally block.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                // For a name that matches no constant, Java's Enum.valueOf throws, the exception
                // propagates, and the finally block still frees the string.
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    // The returned constant's local reference is handed to the wrapper.
                    global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE __ret = global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                }
                finally
                {
                    // Releases the temporary name string on every path.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Static method ID for CODETYPE.values().
            /// </summary>
            static IntPtr id_values;

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.CODETYPE']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;", "")]
            public static unsafe global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE[] Values()
            {
                // Resolved on the first call to Values.
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE;");
                try
                {
                    // Java's values() returns a new array on each call. GetArray copies it into a
                    // managed array of wrappers and frees the Java array reference.
                    return (global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.CODETYPE));
                }
                finally
                {
                }
            }

        }


        // Metadata.xml XPath class reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.HardwareType']"
        [global::Android.Runtime.Register("com/zebra/adc/decoder/Barcode2DWithSoft$HardwareType", DoNotGenerateAcw = true)]
        public sealed class HardwareType : global::Java.Lang.Enum
        {

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.HardwareType']/field[@name='HONEYWELL_6603']"
            static IntPtr HONEYWELL_6603_jfieldId;
            /// <summary>
            /// Exposes the first HardwareType constant. Like the CODETYPE properties, it caches
            /// only the field ID and reads the constant from Java on each access.
            /// </summary>
            [Register("HONEYWELL_6603")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType Honeywell6603
            {
                // Each read makes a JNI call; the constant itself is not stored on the managed
                // side.
                get
                {
                    // Inside HardwareType, class_ref is the HardwareType class, so the lookup
                    // targets the nested enum.
                    if (HONEYWELL_6603_jfieldId == IntPtr.Zero)
                        HONEYWELL_6603_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "HONEYWELL_6603", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, HONEYWELL_6603_jfieldId);
                    // TransferLocalRef hands the returned local reference to the wrapper.
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.HardwareType']/field[@name='IA400S']"
            static IntPtr IA400S_jfieldId;
            /// <summary>
            /// Exposes the IA400S constant as Ia400s, read fresh on each access.
            /// </summary>
            [Register("IA400S")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType Ia400s
            {
                get
                {
                    // The field signature names HardwareType, the type of the constant.
                    if (IA400S_jfieldId == IntPtr.Zero)
                        IA400S_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "IA400S", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, IA400S_jfieldId);
                    // The wrapper takes over and later frees the local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.HardwareType']/field[@name='MOTO']"
            static IntPtr MOTO_jfieldId;
            /// <summary>
            /// Exposes the MOTO constant as Moto; same lookup and read pattern.
            /// </summary>
            [Register("MOTO")]
            public static global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType Moto
            {
                get
                {
                    // Resolved once and reused.
                    if (MOTO_jfieldId == IntPtr.Zero)
                        MOTO_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "MOTO", "Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, MOTO_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType>(__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// HardwareType's own class reference store, separate from the outer class's.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Hides the outer class_ref inside HardwareType.
            /// </summary>
            internal static IntPtr class_ref
            {
                // Nested class name in JNI form, joined to the outer class with '$'.
                get { return JNIEnv.FindClass("com/zebra/adc/decoder/Barcode2DWithSoft$HardwareType", ref java_class_handle); }
            }

            /// <summary>
            /// Points at the HardwareType class; no member of this sealed enum uses a nonvirtual
            /// call.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// The sealed type means GetType() always matches.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(HardwareType); }
            }

            /// <summary>
            /// Internal constructor used only when the runtime wraps a HardwareType constant.
            /// </summary>
            internal HardwareType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>
            /// Static method ID for HardwareType.valueOf(String), separate from CODETYPE's field of
            /// the same name.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.HardwareType']/method[@name='valueOf' and count(parameter)=1 and parameter[1 and position()=1]]"
            [Register("valueOf", "(Ljava/lang/String;)Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;", "")]
            public static unsafe global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType ValueOf(string p0)
            {
                // Static lookup on the HardwareType class.
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;");
                // Temporary Java string for the name, released in the finally block.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    // One slot holding the string reference.
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    // An unknown name makes Java throw; a known name returns its constant, wrapped
                    // with TransferLocalRef.
                    global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType __ret = global::Java.Lang.Object.GetObject<global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                }
                finally
                {
                    // Frees the name string on success and on exception alike.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Static method ID for HardwareType.values().
            /// </summary>
            static IntPtr id_values;

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.HardwareType']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;", "")]
            public static unsafe global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType[] Values()
            {
                // Resolved on the first call to Values.
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/zebra/adc/decoder/Barcode2DWithSoft$HardwareType;");
                try
                {
                    // Converts Java's array of constants into a managed array and frees the Java
                    // array reference.
                    return (global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft.HardwareType));
                }
                finally
                {
                }
            }
        }


        // Metadata.xml XPath interface reference: path="/api/package[@name='com.zebra.adc.decoder']/interface[@name='Barcode2DWithSoft.PictureCallback']"
        [Register("com/zebra/adc/decoder/Barcode2DWithSoft$PictureCallback", "", "Com.Zebra.Adc.Decoder.Barcode2DWithSoft/IPictureCallbackInvoker")]
        public interface IPictureCallback : IJavaObject, IDisposable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/interface[@name='Barcode2DWithSoft.PictureCallback']/method[@name='onPictureTaken' and count(parameter)=4 and parameter[1 and position()=1 and type='int' and @managedType='int'] and parameter[2 and position()=2 and type='int' and @managedType='int'] and parameter[3 and position()=3 and type='int' and @managedType='int'] and parameter[4 and position()=4 and type='byte[]' and @managedType='byte[]']]"
            [Register("onPictureTaken", "(III[B)V", "GetOnPictureTaken_IIIarrayBHandler:Com.Zebra.Adc.Decoder.Barcode2DWithSoft/IPictureCallbackInvoker, DeviceAPI")]
            void OnPictureTaken(int p0, int p1, int p2, byte[] p3);
        }

        /// <summary>
        /// Wraps a Java object that implements PictureCallback when no managed implementation
        /// exists. The interface's Register attribute names this type, so the runtime builds it for
        /// such handles.
        /// </summary>
        [global::Android.Runtime.Register("com/zebra/adc/decoder/Barcode2DWithSoft$PictureCallback", DoNotGenerateAcw = true)]
        internal class IPictureCallbackInvoker : global::Java.Lang.Object, IPictureCallback
        {

            /// <summary>
            /// Per-instance global reference to the wrapped object's actual class. It is an
            /// instance field, not a static one, because each wrapped object may belong to a
            /// different implementing class.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Static delegate for onPictureTaken, shared by all instances.
            /// </summary>
            static Delegate cb_onPictureTaken_IIIarrayB;

            /// <summary>
            /// Per-instance method ID, because it is resolved against this instance's class_ref.
            /// </summary>
            IntPtr id_onPictureTaken_IIIarrayB;

            /// <summary>
            /// Returns the implementing class of the wrapped object, not the interface.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Reports the invoker type itself.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(IPictureCallbackInvoker); }
            }

            /// <summary>
            /// Returns whatever managed object the runtime maps the handle to, which may be an
            /// existing managed implementation instead of a new invoker.
            /// </summary>
            public static IPictureCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IPictureCallback>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base constructor call, before the wrapper adopts the handle. A
            /// handle whose object does not implement PictureCallback is rejected with
            /// InvalidCastException that names its Java class.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.zebra.adc.decoder.Barcode2DWithSoft.PictureCallback"));
                // The handle is returned unchanged so it can flow into the base constructor.
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference, then zeroes it so a second Dispose does not
            /// delete it again, and finally lets the base release the object handle.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Validate runs first; the constructor body then takes the object's class as a local
            /// reference.
            /// </summary>
            public IPictureCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference that is valid only in the current JNI
                // frame.
                IntPtr class_ = JNIEnv.GetObjectClass(Handle);
                // Promotes it to a global reference so the class stays valid across later calls on
                // other frames; Dispose releases it.
                class_ref = JNIEnv.NewGlobalRef(class_);
                // The local reference is no longer needed once the global one exists.
                JNIEnv.DeleteLocalRef(class_);
            }


            /// <summary>
            /// Named in the interface's Register attribute; it supplies the delegate Java uses to
            /// call a managed OnPictureTaken.
            /// </summary>
            private static Delegate GetOnPictureTaken_IIIarrayBHandler()
            {
                if (cb_onPictureTaken_IIIarrayB == null)
                    cb_onPictureTaken_IIIarrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int, int, IntPtr>)n_OnPictureTaken_IIIarrayB);
                return cb_onPictureTaken_IIIarrayB;
            }

            /// <summary>
            /// Runs when Java calls onPictureTaken on a managed implementation. The three ints
            /// arrive as values and the byte array as a JNI reference.
            /// </summary>
            private static void n_OnPictureTaken_IIIarrayB(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
            {
                // Finds the managed implementation behind native__this without taking ownership.
                IPictureCallback __this = global::Java.Lang.Object.GetObject<IPictureCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Copies the Java byte array into a new managed array; a null Java array gives a
                // null managed one.
                byte[] p3 = (byte[])JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(byte));
                __this.OnPictureTaken(p0, p1, p2, p3);
                // After the handler returns, any changes it made to the managed copy are written
                // back into the Java array so the Java caller sees them; nothing is copied when
                // the array was null.
                if (p3 != null)
                    JNIEnv.CopyArray(p3, native_p3);
            }

            /// <summary>
            /// Managed-to-Java path: calls onPictureTaken on the wrapped Java object.
            /// </summary>
            public unsafe void OnPictureTaken(int p0, int p1, int p2, byte[] p3)
            {
                // Resolved on the first call against this instance's class.
                if (id_onPictureTaken_IIIarrayB == IntPtr.Zero)
                    id_onPictureTaken_IIIarrayB = JNIEnv.GetMethodID(class_ref, "onPictureTaken", "(III[B)V");

                // Creates a new Java byte array holding a copy of p3.
                IntPtr native_p3 = JNIEnv.NewArray(p3);
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                __args[2] = new JValue(p2);
                // The three ints fill slots 0 to 2 and the array reference fills slot 3, in the
                // order of "(III[B)V".
                __args[3] = new JValue(native_p3);
                // Always a virtual call, since the target is whatever class implements the
                // interface.
                JNIEnv.CallVoidMethod(Handle, id_onPictureTaken_IIIarrayB, __args);
                // When p3 is not null, changes Java made to the array are copied back into p3 and
                // the local array reference is deleted. For example, if the handler sets element 0
                // of a 4-byte array to 7, p3[0] is 7 afterwards.
                if (p3 != null)
                {
                    JNIEnv.CopyArray(native_p3, p3);
                    JNIEnv.DeleteLocalRef(native_p3);
                }
            }

            /// <summary>
            /// Set by a static initializer to the PictureCallback interface class, and used only by
            /// Validate to check handles.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass("com/zebra/adc/decoder/Barcode2DWithSoft$PictureCallback");
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.zebra.adc.decoder']/interface[@name='Barcode2DWithSoft.ScanCallback']"
        [Register("com/zebra/adc/decoder/Barcode2DWithSoft$ScanCallback", "", "Com.Zebra.Adc.Decoder.Barcode2DWithSoft/IScanCallbackInvoker")]
        public interface IScanCallback : IJavaObject, IDisposable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/interface[@name='Barcode2DWithSoft.ScanCallback']/method[@name='onScanComplete' and count(parameter)=3 and parameter[1 and position()=1 and type='int' and @managedType='int'] and parameter[2 and position()=2 and type='int' and @managedType='int'] and parameter[3 and position()=3 and type='byte[]' and @managedType='byte[]']]"
            [Register("onScanComplete", "(II[B)V", "GetOnScanComplete_IIarrayBHandler:Com.Zebra.Adc.Decoder.Barcode2DWithSoft/IScanCallbackInvoker, DeviceAPI")]
            void OnScanComplete(int p0, int p1, byte[] p2);
        }

        /// <summary>
        /// Wraps a Java object that implements ScanCallback when no managed implementation exists.
        /// IScanCallback's Register attribute names this type.
        /// </summary>
        [global::Android.Runtime.Register("com/zebra/adc/decoder/Barcode2DWithSoft$ScanCallback", DoNotGenerateAcw = true)]
        internal class IScanCallbackInvoker : global::Java.Lang.Object, IScanCallback
        {

            /// <summary>
            /// Global reference to the wrapped object's own class, held per instance.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Shared delegate for onScanComplete callbacks into managed implementations.
            /// </summary>
            static Delegate cb_onScanComplete_IIarrayB;

            /// <summary>
            /// Per-instance ID, since it belongs to this instance's class_ref.
            /// </summary>
            IntPtr id_onScanComplete_IIarrayB;

            /// <summary>
            /// The implementing class of the wrapped object.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Reports the invoker type.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(IScanCallbackInvoker); }
            }

            /// <summary>
            /// May return an existing managed implementation for the handle instead of a new
            /// invoker.
            /// </summary>
            public static IScanCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IScanCallback>(handle, transfer);
            }

            /// <summary>
            /// Rejects handles whose object does not implement ScanCallback before the base
            /// constructor takes them, throwing InvalidCastException with the actual Java class
            /// name.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.zebra.adc.decoder.Barcode2DWithSoft.ScanCallback"));
                // Passes the checked handle on unchanged.
                return handle;
            }

            /// <summary>
            /// Releases and clears the global class reference before base disposal. The zero check
            /// makes a repeated Dispose skip the delete.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Runs Validate through the base constructor argument, then pins the object's class.
            /// </summary>
            public IScanCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // Local reference to the class, valid only in this frame.
                IntPtr class_ = JNIEnv.GetObjectClass(Handle);
                // Global reference kept for the life of the invoker.
                class_ref = JNIEnv.NewGlobalRef(class_);
                // The local copy is dropped once it has been promoted.
                JNIEnv.DeleteLocalRef(class_);
            }


            /// <summary>
            /// Delegate factory named by the interface's connector string.
            /// </summary>
            private static Delegate GetOnScanComplete_IIarrayBHandler()
            {
                if (cb_onScanComplete_IIarrayB == null)
                    cb_onScanComplete_IIarrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int, IntPtr>)n_OnScanComplete_IIarrayB);
                return cb_onScanComplete_IIarrayB;
            }

            /// <summary>
            /// Java-to-managed entry for onScanComplete. The two ints pass through as values and
            /// the byte array is copied into managed memory.
            /// </summary>
            private static void n_OnScanComplete_IIarrayB(IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
            {
                // Finds the managed implementation without taking ownership of native__this.
                IScanCallback __this = global::Java.Lang.Object.GetObject<IScanCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Null stays null; otherwise this is a managed copy, not a view of the Java array.
                byte[] p2 = (byte[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
                __this.OnScanComplete(p0, p1, p2);
                // Writes the handler's changes back into the Java array so the caller sees them.
                if (p2 != null)
                    JNIEnv.CopyArray(p2, native_p2);
            }

            /// <summary>
            /// Managed-to-Java call of onScanComplete on the wrapped object.
            /// </summary>
            public unsafe void OnScanComplete(int p0, int p1, byte[] p2)
            {
                // Resolved against this instance's class on first call.
                if (id_onScanComplete_IIarrayB == IntPtr.Zero)
                    id_onScanComplete_IIarrayB = JNIEnv.GetMethodID(class_ref, "onScanComplete", "(II[B)V");

                // New Java array copied from p2.
                IntPtr native_p2 = JNIEnv.NewArray(p2);
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                // Slot order follows "(II[B)V": two ints, then the array.
                __args[2] = new JValue(native_p2);
                // Virtual call on the wrapped object.
                JNIEnv.CallVoidMethod(Handle, id_onScanComplete_IIarrayB, __args);
                // For a non-null p2, Java's changes are copied back into p2 and the local array
                // reference is freed.
                if (p2 != null)
                {
                    JNIEnv.CopyArray(native_p2, p2);
                    JNIEnv.DeleteLocalRef(native_p2);
                }
            }

            /// <summary>
            /// Static reference to the ScanCallback interface class, used by Validate.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass("com/zebra/adc/decoder/Barcode2DWithSoft$ScanCallback");
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadGC']"
        [global::Android.Runtime.Register("com/zebra/adc/decoder/Barcode2DWithSoft$ThreadGC", DoNotGenerateAcw = true)]
        public class ThreadGC : global::Java.Lang.Object, global::Java.Lang.IRunnable
        {

            /// <summary>
            /// ThreadGC's own class reference store.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Hides the outer class_ref inside ThreadGC, so every lookup below targets the nested
            /// class.
            /// </summary>
            internal static IntPtr class_ref
            {
                // The '$' marks ThreadGC as nested in Barcode2DWithSoft.
                get { return JNIEnv.FindClass("com/zebra/adc/decoder/Barcode2DWithSoft$ThreadGC", ref java_class_handle); }
            }

            /// <summary>
            /// Target of the nonvirtual branch for managed subclasses of ThreadGC.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Equal to GetType() only for an unsubclassed ThreadGC.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(ThreadGC); }
            }

            /// <summary>
            /// Adopts an existing Java reference; the runtime uses it when a ThreadGC arrives from
            /// Java.
            /// </summary>
            protected ThreadGC(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadGC']/constructor[@name='Barcode2DWithSoft.ThreadGC' and count(parameter)=2 and parameter[1 and position()=1 and type='com.zebra.adc.decoder.Barcode2DWithSoft'] and parameter[2 and position()=2 and type='android.content.Context']]"
            static IntPtr id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_;
            /// <summary>
            /// Creates a new Java ThreadGC. The JNI signature takes the outer Barcode2DWithSoft
            /// first, which is how a Java inner-class constructor receives its enclosing object,
            /// followed by the Context.
            /// </summary>
            [Register(".ctor", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft;Landroid/content/Context;)V", "")]
            public unsafe ThreadGC(global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft __self, global::Android.Content.Context p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // If a handle is already set, the Java side created this object and the managed
                // peer is being attached, so no second Java object is made.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JValue* __args = stackalloc JValue[2];
                    // Slot 0 is the enclosing Barcode2DWithSoft, slot 1 the Context.
                    __args[0] = new JValue(__self);
                    __args[1] = new JValue(p1);
                    // A managed subclass is created through its own Java class; its signature's
                    // first type is the JNI name of the subclass's declaring type.
                    if (GetType() != typeof(ThreadGC))
                    {
                        // Creation is split into allocation and constructor call, with SetHandle
                        // in between, so this wrapper already holds the handle when the Java
                        // constructor body runs.
                        SetHandle(
                                JNIEnv.StartCreateInstance(GetType(), "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/content/Context;)V", __args),
                                JniHandleOwnership.TransferLocalRef);
                        // Runs the Java constructor on the allocated object.
                        JNIEnv.FinishCreateInstance(Handle, "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/content/Context;)V", __args);
                        // Skips the plain ThreadGC path below, which would create a second object.
                        return;
                    }


                    // Constructor IDs are looked up under the JNI name "<init>".
                    if (id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_ == IntPtr.Zero)
                        id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft;Landroid/content/Context;)V");
                    // Allocates a plain ThreadGC and gives its local reference to this wrapper.
                    SetHandle(
                            JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_, __args),
                            JniHandleOwnership.TransferLocalRef);
                    // Completes construction with the outer object and Context.
                    JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_, __args);
                }
                finally
                {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadGC']/method[@name='getIsScaning' and count(parameter)=0]"
            static Delegate cb_getIsScaning;

            /// <summary>
            /// ID for getIsScaning, a no-argument boolean method.
            /// </summary>
            static IntPtr id_getIsScaning;

            /// <summary>
            /// Delegate factory for managed overrides of IsScaning.
            /// </summary>
            private static Delegate GetGetIsScaningHandler()
            {
                if (cb_getIsScaning == null)
                    cb_getIsScaning = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_GetIsScaning);
                return cb_getIsScaning;
            }

            /// <summary>
            /// Returns the managed override's boolean to Java.
            /// </summary>
            private static bool n_GetIsScaning(IntPtr jnienv, IntPtr native__this)
            {
                ThreadGC __this = global::Java.Lang.Object.GetObject<ThreadGC>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsScaning;
            }

            /// <summary>
            /// Calls Java getIsScaning each time it is read; nothing is cached on the managed side.
            /// </summary>
            public unsafe virtual bool IsScaning
            {
                [Register("getIsScaning", "()Z", "GetGetIsScaningHandler")]
                get
                {
                    // Resolved against the ThreadGC class on first read.
                    if (id_getIsScaning == IntPtr.Zero)
                        id_getIsScaning = JNIEnv.GetMethodID(class_ref, "getIsScaning", "()Z");

                    try
                    {
                        // Virtual for the exact type, nonvirtual for subclasses.
                        if (GetType() == ThresholdType)
                            return JNIEnv.CallBooleanMethod(Handle, id_getIsScaning);
                        else
                            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getIsScaning", "()Z"));
                    }
                    finally
                    {
                    }
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadGC']/method[@name='closeScan' and count(parameter)=0]"

            static Delegate cb_closeScan;

            /// <summary>
            /// ID for closeScan, a void method with no arguments.
            /// </summary>
            static IntPtr id_closeScan;

            /// <summary>
            /// Delegate factory for overrides of CloseScan.
            /// </summary>
            private static Delegate GetCloseScanHandler()
            {
                if (cb_closeScan == null)
                    cb_closeScan = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_CloseScan);
                return cb_closeScan;
            }

            /// <summary>
            /// Java-to-managed entry that runs the managed CloseScan.
            /// </summary>
            private static void n_CloseScan(IntPtr jnienv, IntPtr native__this)
            {
                ThreadGC __this = global::Java.Lang.Object.GetObject<ThreadGC>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.CloseScan();
            }

            [Register("closeScan", "()V", "GetCloseScanHandler")]
            public unsafe virtual void CloseScan()
            {
                // Resolved on first call.
                if (id_closeScan == IntPtr.Zero)
                    id_closeScan = JNIEnv.GetMethodID(class_ref, "closeScan", "()V");

                try
                {

                    // Same dispatch rule as the outer class's methods.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_closeScan);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "closeScan", "()V"));
                }
                finally
                {
                }
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadGC']/method[@name='notifyOpen' and count(parameter)=0]"
            static Delegate cb_notifyOpen;

            /// <summary>
            /// ID for notifyOpen.
            /// </summary>
            static IntPtr id_notifyOpen;

            /// <summary>
            /// Builds the delegate for managed overrides of NotifyOpen.
            /// </summary>
            private static Delegate GetNotifyOpenHandler()
            {
                if (cb_notifyOpen == null)
                    cb_notifyOpen = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_NotifyOpen);
                return cb_notifyOpen;
            }

            /// <summary>
            /// Calls the managed NotifyOpen on the peer.
            /// </summary>
            private static void n_NotifyOpen(IntPtr jnienv, IntPtr native__this)
            {
                ThreadGC __this = global::Java.Lang.Object.GetObject<ThreadGC>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.NotifyOpen();
            }

            [Register("notifyOpen", "()V", "GetNotifyOpenHandler")]
            public unsafe virtual void NotifyOpen()
            {
                // "()V": no arguments, no result.
                if (id_notifyOpen == IntPtr.Zero)
                    id_notifyOpen = JNIEnv.GetMethodID(class_ref, "notifyOpen", "()V");

                try
                {
                    // Virtual for the exact type, nonvirtual on ThresholdClass otherwise.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_notifyOpen);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "notifyOpen", "()V"));
                }
                finally
                {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadGC']/method[@name='run' and count(parameter)=0]"
            static Delegate cb_run;

            /// <summary>
            /// ID for run, the Runnable method that ThreadGC implements.
            /// </summary>
            static IntPtr id_run;

            /// <summary>
            /// Delegate for a managed override of Run.
            /// </summary>
            private static Delegate GetRunHandler()
            {
                if (cb_run == null)
                    cb_run = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Run);
                return cb_run;
            }

            /// <summary>
            /// Called when Java runs an object whose Run is overridden in managed code.
            /// </summary>
            private static void n_Run(IntPtr jnienv, IntPtr native__this)
            {
                ThreadGC __this = global::Java.Lang.Object.GetObject<ThreadGC>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Run();
            }

            /// <summary>
            /// Implements IRunnable.Run by calling the Java run method.
            /// </summary>
            [Register("run", "()V", "GetRunHandler")]
            public unsafe virtual void Run()
            {
                // Resolved once against the ThreadGC class.
                if (id_run == IntPtr.Zero)
                    id_run = JNIEnv.GetMethodID(class_ref, "run", "()V");

                try
                {

                    // A subclass's nonvirtual call reaches ThreadGC's Java run, so base.Run() from
                    // an override does not recurse.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_run);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "run", "()V"));
                }
                finally
                {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadGC']/method[@name='waitOpen' and count(parameter)=0]"

            static Delegate cb_waitOpen;

            /// <summary>
            /// ID for waitOpen.
            /// </summary>
            static IntPtr id_waitOpen;

            /// <summary>
            /// Delegate factory for overrides of WaitOpen.
            /// </summary>
            private static Delegate GetWaitOpenHandler()
            {
                if (cb_waitOpen == null)
                    cb_waitOpen = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_WaitOpen);
                return cb_waitOpen;
            }

            /// <summary>
            /// Java-to-managed entry that calls the managed WaitOpen.
            /// </summary>
            private static void n_WaitOpen(IntPtr jnienv, IntPtr native__this)
            {
                ThreadGC __this = global::Java.Lang.Object.GetObject<ThreadGC>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.WaitOpen();
            }

            [Register("waitOpen", "()V", "GetWaitOpenHandler")]
            public unsafe virtual void WaitOpen()
            {
                // Resolved on first call.
                if (id_waitOpen == IntPtr.Zero)
                    id_waitOpen = JNIEnv.GetMethodID(class_ref, "waitOpen", "()V");

                try
                {
                    // Any blocking happens inside the Java call; this wrapper adds no waiting of
                    // its own.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_waitOpen);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "waitOpen", "()V"));
                }
                finally
                {
                }
            }

        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadScan']"
        [global::Android.Runtime.Register("com/zebra/adc/decoder/Barcode2DWithSoft$ThreadScan", DoNotGenerateAcw = true)]
        public class ThreadScan : global::Java.Lang.Object, global::Java.Lang.IRunnable
        {

            /// <summary>
            /// ThreadScan's own class reference store, separate from ThreadGC's.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Hides the outer class_ref inside ThreadScan.
            /// </summary>
            internal static IntPtr class_ref
            {
                // JNI name of the nested class ThreadScan.
                get { return JNIEnv.FindClass("com/zebra/adc/decoder/Barcode2DWithSoft$ThreadScan", ref java_class_handle); }
            }

            /// <summary>
            /// Used by the nonvirtual branch for managed subclasses.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Matches GetType() only for an unsubclassed ThreadScan.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(ThreadScan); }
            }

            /// <summary>
            /// Wraps an existing Java ThreadScan reference.
            /// </summary>
            protected ThreadScan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadScan']/constructor[@name='Barcode2DWithSoft.ThreadScan' and count(parameter)=2 and parameter[1 and position()=1 and type='com.zebra.adc.decoder.Barcode2DWithSoft'] and parameter[2 and position()=2 and type='android.content.Context']]"
            static IntPtr id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_;
            /// <summary>
            /// Creates a Java ThreadScan with the enclosing Barcode2DWithSoft and a Context,
            /// following the same two-phase pattern as ThreadGC.
            /// </summary>
            [Register(".ctor", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft;Landroid/content/Context;)V", "")]
            public unsafe ThreadScan(global::Com.Zebra.Adc.Decoder.Barcode2DWithSoft __self, global::Android.Content.Context p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A handle already present means the Java side made this object; construction
                // stops here.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JValue* __args = stackalloc JValue[2];
                    __args[0] = new JValue(__self);
                    // Arguments go in signature order: enclosing object first, then Context.
                    __args[1] = new JValue(p1);
                    // A managed subclass is created through its own Java class instead of
                    // ThreadScan.
                    if (GetType() != typeof(ThreadScan))
                    {
                        // Allocation and SetHandle come before the Java constructor runs.
                        SetHandle(
                                JNIEnv.StartCreateInstance(GetType(), "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/content/Context;)V", __args),
                                JniHandleOwnership.TransferLocalRef);
                        // Completes construction for the subclass path.
                        JNIEnv.FinishCreateInstance(Handle, "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/content/Context;)V", __args);
                        // Prevents the plain path below from making a second object.
                        return;
                    }


                    // The "<init>" ID for the two-argument constructor, cached after the first
                    // use.
                    if (id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_ == IntPtr.Zero)
                        id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/zebra/adc/decoder/Barcode2DWithSoft;Landroid/content/Context;)V");
                    // Allocates a plain ThreadScan and adopts its local reference.
                    SetHandle(
                            JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_, __args),
                            JniHandleOwnership.TransferLocalRef);
                    // Runs the Java constructor with both arguments.
                    JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_zebra_adc_decoder_Barcode2DWithSoft_Landroid_content_Context_, __args);
                }
                finally
                {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadScan']/method[@name='getIsScaning' and count(parameter)=0]"
            static Delegate cb_getIsScaning;

            /// <summary>
            /// ID for ThreadScan's getIsScaning, separate from ThreadGC's.
            /// </summary>
            static IntPtr id_getIsScaning;

            /// <summary>
            /// Delegate factory for overrides of IsScaning.
            /// </summary>
            private static Delegate GetGetIsScaningHandler()
            {
                if (cb_getIsScaning == null)
                    cb_getIsScaning = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_GetIsScaning);
                return cb_getIsScaning;
            }

            /// <summary>
            /// Returns the managed override's boolean to Java.
            /// </summary>
            private static bool n_GetIsScaning(IntPtr jnienv, IntPtr native__this)
            {
                ThreadScan __this = global::Java.Lang.Object.GetObject<ThreadScan>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsScaning;
            }

            /// <summary>
            /// Reads Java getIsScaning on every access.
            /// </summary>
            public unsafe virtual bool IsScaning
            {
                [Register("getIsScaning", "()Z", "GetGetIsScaningHandler")]
                get
                {
                    // Resolved against the ThreadScan class.
                    if (id_getIsScaning == IntPtr.Zero)
                        id_getIsScaning = JNIEnv.GetMethodID(class_ref, "getIsScaning", "()Z");

                    try
                    {
                        // Exact type calls virtually; subclasses call ThreadScan's Java method
                        // directly.
                        if (GetType() == ThresholdType)
                            return JNIEnv.CallBooleanMethod(Handle, id_getIsScaning);
                        else
                            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getIsScaning", "()Z"));
                    }
                    finally
                    {
                    }
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadScan']/method[@name='SetDecodingSettings' and count(parameter)=0]"

            static Delegate cb_SetDecodingSettings;


            /// <summary>
            /// ID for the Java method SetDecodingSettings, whose Java name starts with a capital
            /// letter.
            /// </summary>
            static IntPtr id_SetDecodingSettings;

            /// <summary>
            /// Delegate factory for overrides of SetDecodingSettings.
            /// </summary>
            private static Delegate GetSetDecodingSettingsHandler()
            {
                if (cb_SetDecodingSettings == null)
                    cb_SetDecodingSettings = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_SetDecodingSettings);
                return cb_SetDecodingSettings;
            }

            /// <summary>
            /// Calls the managed SetDecodingSettings when Java invokes the overridden method.
            /// </summary>
            private static void n_SetDecodingSettings(IntPtr jnienv, IntPtr native__this)
            {
                ThreadScan __this = global::Java.Lang.Object.GetObject<ThreadScan>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetDecodingSettings();
            }

            [Register("SetDecodingSettings", "()V", "GetSetDecodingSettingsHandler")]
            public unsafe virtual void SetDecodingSettings()
            {
                // The lookup uses the capitalised Java name exactly as declared.
                if (id_SetDecodingSettings == IntPtr.Zero)
                    id_SetDecodingSettings = JNIEnv.GetMethodID(class_ref, "SetDecodingSettings", "()V");

                try
                {

                    // Same virtual or nonvirtual choice as elsewhere.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_SetDecodingSettings);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "SetDecodingSettings", "()V"));
                }
                finally
                {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadScan']/method[@name='SetScanningSettings' and count(parameter)=0]"
            static Delegate cb_SetScanningSettings;


            /// <summary>
            /// ID for the Java method SetScanningSettings.
            /// </summary>
            static IntPtr id_SetScanningSettings;

            /// <summary>
            /// Builds the delegate for overrides of SetScanningSettings.
            /// </summary>
            private static Delegate GetSetScanningSettingsHandler()
            {
                if (cb_SetScanningSettings == null)
                    cb_SetScanningSettings = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_SetScanningSettings);
                return cb_SetScanningSettings;
            }

            /// <summary>
            /// Java-to-managed entry for SetScanningSettings.
            /// </summary>
            private static void n_SetScanningSettings(IntPtr jnienv, IntPtr native__this)
            {
                ThreadScan __this = global::Java.Lang.Object.GetObject<ThreadScan>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetScanningSettings();
            }

            [Register("SetScanningSettings", "()V", "GetSetScanningSettingsHandler")]
            public unsafe virtual void SetScanningSettings()
            {
                // "()V" with the capitalised Java name.
                if (id_SetScanningSettings == IntPtr.Zero)
                    id_SetScanningSettings = JNIEnv.GetMethodID(class_ref, "SetScanningSettings", "()V");

                try
                {

                    // Dispatch as for the other ThreadScan members.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_SetScanningSettings);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "SetScanningSettings", "()V"));
                }
                finally
                {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/class[@name='Barcode2DWithSoft.ThreadScan']/method[@name='run' and count(parameter)=0]"

            static Delegate cb_run;

            /// <summary>
            /// ID for ThreadScan's run.
            /// </summary>
            static IntPtr id_run;

            /// <summary>
            /// Delegate for a managed override of Run.
            /// </summary>
            private static Delegate GetRunHandler()
            {
                if (cb_run == null)
                    cb_run = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Run);
                return cb_run;
            }

            /// <summary>
            /// Runs the managed Run when Java calls run on an overriding object.
            /// </summary>
            private static void n_Run(IntPtr jnienv, IntPtr native__this)
            {
                ThreadScan __this = global::Java.Lang.Object.GetObject<ThreadScan>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Run();
            }

            /// <summary>
            /// Implements IRunnable.Run by calling the Java run of ThreadScan.
            /// </summary>
            [Register("run", "()V", "GetRunHandler")]
            public unsafe virtual void Run()
            {
                // Resolved on first call.
                if (id_run == IntPtr.Zero)
                    id_run = JNIEnv.GetMethodID(class_ref, "run", "()V");

                try
                {

                    // A subclass reaches ThreadScan's own Java run through the nonvirtual call.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_run);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "run", "()V"));
                }
                finally
                {
                }
            }

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.zebra.adc.decoder']/interface[@name='Barcode2DWithSoft.VideoCallback']"
        [Register("com/zebra/adc/decoder/Barcode2DWithSoft$VideoCallback", "", "Com.Zebra.Adc.Decoder.Barcode2DWithSoft/IVideoCallbackInvoker")]
        public interface IVideoCallback : IJavaObject, IDisposable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.zebra.adc.decoder']/interface[@name='Barcode2DWithSoft.VideoCallback']/method[@name='onVideoFrame' and count(parameter)=4 and parameter[1 and position()=1 and type='int' and @managedType='int'] and parameter[2 and position()=2 and type='int' and @managedType='int'] and parameter[3 and position()=3 and type='int' and @managedType='int'] and parameter[4 and position()=4 and type='byte[]' and @managedType='byte[]']]"
            [Register("onVideoFrame", "(III[B)V", "GetOnVideoFrame_IIIarrayBHandler:Com.Zebra.Adc.Decoder.Barcode2DWithSoft/IVideoCallbackInvoker, DeviceAPI")]
            void OnVideoFrame(int p0, int p1, int p2, byte[] p3);
        }

        /// <summary>
        /// Wraps a Java object that implements VideoCallback when no managed implementation exists;
        /// IVideoCallback's Register attribute names this type.
        /// </summary>
        [global::Android.Runtime.Register("com/zebra/adc/decoder/Barcode2DWithSoft$VideoCallback", DoNotGenerateAcw = true)]
        internal class IVideoCallbackInvoker : global::Java.Lang.Object, IVideoCallback
        {

            /// <summary>
            /// Global reference to the wrapped object's class, per instance.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Shared delegate for onVideoFrame callbacks.
            /// </summary>
            static Delegate cb_onVideoFrame_IIIarrayB;

            /// <summary>
            /// Per-instance ID, tied to this instance's class_ref.
            /// </summary>
            IntPtr id_onVideoFrame_IIIarrayB;

            /// <summary>
            /// The wrapped object's implementing class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Reports the invoker type.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(IVideoCallbackInvoker); }
            }

            /// <summary>
            /// Returns the managed object mapped to the handle, which may already exist.
            /// </summary>
            public static IVideoCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IVideoCallback>(handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException for handles whose object does not implement
            /// VideoCallback, before the base constructor adopts them.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.zebra.adc.decoder.Barcode2DWithSoft.VideoCallback"));
                // The checked handle is passed through unchanged.
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once, clears it, then disposes the base.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Validates through the base call, then pins the implementing class with a global
            /// reference.
            /// </summary>
            public IVideoCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // Local class reference from the wrapped object.
                IntPtr class_ = JNIEnv.GetObjectClass(Handle);
                // Kept as a global reference until Dispose.
                class_ref = JNIEnv.NewGlobalRef(class_);
                // Drops the local reference after promotion.
                JNIEnv.DeleteLocalRef(class_);
            }


            /// <summary>
            /// Delegate factory named in IVideoCallback's connector string.
            /// </summary>
            private static Delegate GetOnVideoFrame_IIIarrayBHandler()
            {
                if (cb_onVideoFrame_IIIarrayB == null)
                    cb_onVideoFrame_IIIarrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int, int, IntPtr>)n_OnVideoFrame_IIIarrayB);
                return cb_onVideoFrame_IIIarrayB;
            }

            /// <summary>
            /// Java-to-managed entry for onVideoFrame. The ints pass as values and the frame bytes
            /// are copied into a managed array.
            /// </summary>
            private static void n_OnVideoFrame_IIIarrayB(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
            {
                // Finds the managed implementation without owning native__this.
                IVideoCallback __this = global::Java.Lang.Object.GetObject<IVideoCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // A null Java array gives null; otherwise a managed copy of the bytes.
                byte[] p3 = (byte[])JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(byte));
                __this.OnVideoFrame(p0, p1, p2, p3);
                // Copies any changes to the frame bytes back into the Java array after the handler
                // returns.
                if (p3 != null)
                    JNIEnv.CopyArray(p3, native_p3);
            }

            /// <summary>
            /// Managed-to-Java call of onVideoFrame on the wrapped object.
            /// </summary>
            public unsafe void OnVideoFrame(int p0, int p1, int p2, byte[] p3)
            {
                // Resolved against this instance's class on first call.
                if (id_onVideoFrame_IIIarrayB == IntPtr.Zero)
                    id_onVideoFrame_IIIarrayB = JNIEnv.GetMethodID(class_ref, "onVideoFrame", "(III[B)V");

                // New Java array holding a copy of p3.
                IntPtr native_p3 = JNIEnv.NewArray(p3);
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                __args[2] = new JValue(p2);
                // The array fills the fourth slot after three ints, matching "(III[B)V".
                __args[3] = new JValue(native_p3);
                // Virtual call on whatever class implements the interface.
                JNIEnv.CallVoidMethod(Handle,  id_onVideoFrame_IIIarrayB, __args);
                // For a non-null p3, Java's changes are copied back into p3 and the local array
                // reference is deleted.
                if (p3 != null)
                {
                    JNIEnv.CopyArray(native_p3, p3);
                    JNIEnv.DeleteLocalRef(native_p3);
                }
            }

            /// <summary>
            /// Static reference to the VideoCallback interface class, used only by Validate.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass("com/zebra/adc/decoder/Barcode2DWithSoft$VideoCallback");

        }

        #endregion
    }
}
