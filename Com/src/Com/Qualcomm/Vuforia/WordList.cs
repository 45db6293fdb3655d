/*
 * Wraps the Java class com/qualcomm/vuforia/WordList so managed code can call its word-list and
 * filter-list operations over JNI, and so Java can call managed overrides of them. Each member
 * resolves a JNI method ID the first time it is used and caches it in a static field. It turns any
 * string argument into a Java local reference, makes the call, and releases the reference in a
 * finally block. When the object is a managed subclass, calls go non-virtually to the Java
 * WordList code, while the static connector delegates carry Java-side calls into the managed
 * override. The two nested classes only hold integer constants; the methods take plain int
 * arguments, so nothing here checks a value against them.
 */
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{


	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']"
	[global::Android.Runtime.Register ("com/qualcomm/vuforia/WordList", DoNotGenerateAcw=true)]
	public class WordList : global::Com.Qualcomm.Vuforia.NonCopyable {
		/// <summary>
		/// Holds the Java class reference once class_ref has looked it up. The new modifier hides
		/// the base member of the same name, so this type keeps the handle of its own Java class
		/// rather than the one inherited from NonCopyable.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle through the ref argument on the first read, and later
		/// reads return the stored handle. Every method-ID lookup below, and the non-subclass
		/// constructor path, depends on this value.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/qualcomm/vuforia/WordList", ref java_class_handle);
			}
		}

		/// <summary>
		/// Pairs with ThresholdType to choose how calls dispatch. When GetType() equals
		/// ThresholdType, the object is a plain WordList and a normal virtual JNI call is made.
		/// Otherwise a managed subclass is involved, and the call is made non-virtually against
		/// this class reference.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() against this type. A subclass sees a mismatch and takes
		/// the non-virtual path, so when its override calls the base member, that call reaches the
		/// Java WordList code. A virtual call could instead be routed back into the override
		/// through the connector.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (WordList); }
		}

		/// <summary>
		/// Wraps an existing Java object handle instead of creating a new one. The transfer
		/// argument tells the base how to treat ownership of javaReference; for example,
		/// TransferLocalRef takes over a local reference and releases it.
		/// </summary>
		protected WordList (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java constructor taking a long and a boolean, whose signature is (JZ)V.
		/// It is resolved on the first plain WordList construction and reused by later ones.
		/// </summary>
		static IntPtr id_ctor_JZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/constructor[@name='WordList' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected unsafe WordList (long p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with IntPtr.Zero, so a non-zero Handle here means a Java
			// peer was already attached during base construction. The constructor then returns
			// instead of creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from GetType(), so the Java
				// class registered for that subclass is instantiated and its overrides can receive
				// callbacks. The cached id_ctor_JZ belongs to WordList and is not used on this
				// path.
				if (GetType () != typeof (WordList)) {
					// Creation happens in two phases. StartCreateInstance allocates the object,
					// and its local reference is stored with TransferLocalRef so the wrapper owns
					// it. Only then does FinishCreateInstance run the Java constructor with the
					// same p0 and p1, so the handle is already set on this wrapper while that
					// constructor runs.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(JZ)V", new JValue (p0), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(JZ)V", new JValue (p0), new JValue (p1));
					return;
				}

				// Plain WordList path: the constructor ID is resolved against class_ref once, then
				// the same allocate-then-initialize sequence runs with the two arguments packed as
				// JValues in signature order.
				if (id_ctor_JZ == IntPtr.Zero)
					id_ctor_JZ = JNIEnv.GetMethodID (class_ref, "<init>", "(JZ)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JZ, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java calls to reach the managed FilterListWordCount getter. It is built
		/// lazily and stored statically, so every request returns the same delegate.
		/// </summary>
		static Delegate cb_getFilterListWordCount;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in the Register attribute on FilterListWordCount. On the
		/// first call it wraps n_GetFilterListWordCount with JNINativeWrapper.CreateDelegate; later
		/// calls return the cached delegate.
		/// </summary>
		static Delegate GetGetFilterListWordCountHandler ()
		{
			if (cb_getFilterListWordCount == null)
				cb_getFilterListWordCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFilterListWordCount);
			return cb_getFilterListWordCount;
		}

		/// <summary>
		/// Entry point from Java. It maps native__this to its managed WordList with DoNotTransfer,
		/// because the reference still belongs to the JNI caller. It then reads the virtual
		/// property, so a subclass override supplies the count.
		/// </summary>
		static int n_GetFilterListWordCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FilterListWordCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getFilterListWordCount with signature ()I, resolved on the first read and
		/// shared by all instances.
		/// </summary>
		static IntPtr id_getFilterListWordCount;
		public virtual unsafe int FilterListWordCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='getFilterListWordCount' and count(parameter)=0]"
			[Register ("getFilterListWordCount", "()I", "GetGetFilterListWordCountHandler")]
			get {
				if (id_getFilterListWordCount == IntPtr.Zero)
					id_getFilterListWordCount = JNIEnv.GetMethodID (class_ref, "getFilterListWordCount", "()I");
				try {
					// For an exact WordList this is a virtual JNI call using the cached ID. For a
					// subclass, the ID is looked up against ThresholdClass on every call and
					// invoked non-virtually, so the Java WordList implementation runs.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getFilterListWordCount);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFilterListWordCount", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy connector pattern as the word-count getter, here for the filter-mode getter.
		/// </summary>
		static Delegate cb_getFilterMode;
#pragma warning disable 0169
		static Delegate GetGetFilterModeHandler ()
		{
			if (cb_getFilterMode == null)
				cb_getFilterMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFilterMode);
			return cb_getFilterMode;
		}

		/// <summary>
		/// Called from Java. It returns the managed FilterMode value, which a subclass may
		/// override, as the int Java expects.
		/// </summary>
		static int n_GetFilterMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FilterMode;
		}
#pragma warning restore 0169

		static IntPtr id_getFilterMode;
		/// <summary>
		/// Returns whatever int Java getFilterMode produces. The FILTER_MODE constants name 0, 1
		/// and 2, but no conversion or range check is applied to the value here.
		/// </summary>
		public virtual unsafe int FilterMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='getFilterMode' and count(parameter)=0]"
			[Register ("getFilterMode", "()I", "GetGetFilterModeHandler")]
			get {
				if (id_getFilterMode == IntPtr.Zero)
					id_getFilterMode = JNIEnv.GetMethodID (class_ref, "getFilterMode", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getFilterMode);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFilterMode", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate for addWordToFilterListU; it is created only when Java asks for the
		/// handler.
		/// </summary>
		static Delegate cb_addWordToFilterListU_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddWordToFilterListU_Ljava_lang_String_Handler ()
		{
			if (cb_addWordToFilterListU_Ljava_lang_String_ == null)
				cb_addWordToFilterListU_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddWordToFilterListU_Ljava_lang_String_);
			return cb_addWordToFilterListU_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java's addWordToFilterListU. It copies the incoming java.lang.String into a
		/// managed string without taking ownership of native_p0, which the JNI caller still owns.
		/// It then calls the virtual method, so a managed override decides the boolean result.
		/// </summary>
		static bool n_AddWordToFilterListU_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddWordToFilterListU (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for addWordToFilterListU with signature (Ljava/lang/String;)Z: one String in,
		/// a boolean out.
		/// </summary>
		static IntPtr id_addWordToFilterListU_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='addWordToFilterListU' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addWordToFilterListU", "(Ljava/lang/String;)Z", "GetAddWordToFilterListU_Ljava_lang_String_Handler")]
		public virtual unsafe bool AddWordToFilterListU (string p0)
		{
			if (id_addWordToFilterListU_Ljava_lang_String_ == IntPtr.Zero)
				id_addWordToFilterListU_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addWordToFilterListU", "(Ljava/lang/String;)Z");
			// Copies p0 into a new Java string local reference. The reference must stay alive for
			// the whole call and is released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_addWordToFilterListU_Ljava_lang_String_, new JValue (native_p0));
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addWordToFilterListU", "(Ljava/lang/String;)Z"), new JValue (native_p0));
				return __ret;
			} finally {
				// Deleting the local reference here, whether the call returns or throws, keeps
				// repeated calls from piling up local references in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same shape as the filter-list add, but bound to the Java method addWordU.
		/// </summary>
		static Delegate cb_addWordU_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddWordU_Ljava_lang_String_Handler ()
		{
			if (cb_addWordU_Ljava_lang_String_ == null)
				cb_addWordU_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddWordU_Ljava_lang_String_);
			return cb_addWordU_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument without taking ownership and forwards it to the
		/// virtual AddWordU.
		/// </summary>
		static bool n_AddWordU_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddWordU (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_addWordU_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='addWordU' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addWordU", "(Ljava/lang/String;)Z", "GetAddWordU_Ljava_lang_String_Handler")]
		public virtual unsafe bool AddWordU (string p0)
		{
			if (id_addWordU_Ljava_lang_String_ == IntPtr.Zero)
				id_addWordU_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addWordU", "(Ljava/lang/String;)Z");
			// The string goes through the same marshalling: a local reference is created here and
			// deleted in finally, regardless of how the call ends.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_addWordU_Ljava_lang_String_, new JValue (native_p0));
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addWordU", "(Ljava/lang/String;)Z"), new JValue (native_p0));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for addWordsFromFile, the only add operation here that returns an int rather
		/// than a boolean.
		/// </summary>
		static Delegate cb_addWordsFromFile_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetAddWordsFromFile_Ljava_lang_String_IHandler ()
		{
			if (cb_addWordsFromFile_Ljava_lang_String_I == null)
				cb_addWordsFromFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_AddWordsFromFile_Ljava_lang_String_I);
			return cb_addWordsFromFile_Ljava_lang_String_I;
		}

		/// <summary>
		/// Forwards the string and p1 unchanged to the virtual AddWordsFromFile and returns its int
		/// result to Java.
		/// </summary>
		static int n_AddWordsFromFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AddWordsFromFile (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (Ljava/lang/String;I)I: a String and an int in, an int out.
		/// </summary>
		static IntPtr id_addWordsFromFile_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='addWordsFromFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("addWordsFromFile", "(Ljava/lang/String;I)I", "GetAddWordsFromFile_Ljava_lang_String_IHandler")]
		public virtual unsafe int AddWordsFromFile (string p0, int p1)
		{
			if (id_addWordsFromFile_Ljava_lang_String_I == IntPtr.Zero)
				id_addWordsFromFile_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "addWordsFromFile", "(Ljava/lang/String;I)I");
			// Only the string needs a local reference; p1 is passed by value inside a JValue after
			// it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_addWordsFromFile_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addWordsFromFile", "(Ljava/lang/String;I)I"), new JValue (native_p0), new JValue (p1));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for clearFilterList, which takes no arguments beyond the object itself.
		/// </summary>
		static Delegate cb_clearFilterList;
#pragma warning disable 0169
		static Delegate GetClearFilterListHandler ()
		{
			if (cb_clearFilterList == null)
				cb_clearFilterList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ClearFilterList);
			return cb_clearFilterList;
		}

		/// <summary>
		/// There is nothing to convert or release on this callback; the managed ClearFilterList
		/// result becomes the boolean sent back to Java.
		/// </summary>
		static bool n_ClearFilterList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ClearFilterList ();
		}
#pragma warning restore 0169

		static IntPtr id_clearFilterList;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='clearFilterList' and count(parameter)=0]"
		[Register ("clearFilterList", "()Z", "GetClearFilterListHandler")]
		public virtual unsafe bool ClearFilterList ()
		{
			// Because there is no string argument, there is no local reference to delete, unlike
			// the add and remove members.
			if (id_clearFilterList == IntPtr.Zero)
				id_clearFilterList = JNIEnv.GetMethodID (class_ref, "clearFilterList", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_clearFilterList);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearFilterList", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Connector for containsWordU, the boolean query on a single string.
		/// </summary>
		static Delegate cb_containsWordU_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetContainsWordU_Ljava_lang_String_Handler ()
		{
			if (cb_containsWordU_Ljava_lang_String_ == null)
				cb_containsWordU_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ContainsWordU_Ljava_lang_String_);
			return cb_containsWordU_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the queried string without ownership and lets a managed override of
		/// ContainsWordU answer the query.
		/// </summary>
		static bool n_ContainsWordU_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ContainsWordU (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_containsWordU_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='containsWordU' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("containsWordU", "(Ljava/lang/String;)Z", "GetContainsWordU_Ljava_lang_String_Handler")]
		public virtual unsafe bool ContainsWordU (string p0)
		{
			if (id_containsWordU_Ljava_lang_String_ == IntPtr.Zero)
				id_containsWordU_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "containsWordU", "(Ljava/lang/String;)Z");
			// The queried string is marshalled the same way as for the add methods and freed in
			// finally even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_containsWordU_Ljava_lang_String_, new JValue (native_p0));
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "containsWordU", "(Ljava/lang/String;)Z"), new JValue (native_p0));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID of the static Java getCPtr. It is fetched with GetStaticMethodID because the
		/// Java method is static.
		/// </summary>
		static IntPtr id_getCPtr_Lcom_qualcomm_vuforia_WordList_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.qualcomm.vuforia.WordList']]"
		[Register ("getCPtr", "(Lcom/qualcomm/vuforia/WordList;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Qualcomm.Vuforia.WordList p0)
		{
			// This is a static call, with no ThresholdType check and no connector delegate, so it
			// cannot be overridden through Java. The WordList argument travels as its Java handle
			// wrapped in a JValue.
			if (id_getCPtr_Lcom_qualcomm_vuforia_WordList_ == IntPtr.Zero)
				id_getCPtr_Lcom_qualcomm_vuforia_WordList_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lcom/qualcomm/vuforia/WordList;)J");
			try {
				// The 64-bit long from the Java side is returned unchanged; this code never
				// interprets it.
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lcom_qualcomm_vuforia_WordList_, new JValue (p0));
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Connector for getFilterListWordU, the only member here that returns a string to Java.
		/// </summary>
		static Delegate cb_getFilterListWordU_I;
#pragma warning disable 0169
		static Delegate GetGetFilterListWordU_IHandler ()
		{
			if (cb_getFilterListWordU_I == null)
				cb_getFilterListWordU_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetFilterListWordU_I);
			return cb_getFilterListWordU_I;
		}

		/// <summary>
		/// Java expects a jstring back, so the managed result is copied into a new Java string, and
		/// that new reference is returned to the caller.
		/// </summary>
		static IntPtr n_GetFilterListWordU_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetFilterListWordU (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (I)Ljava/lang/String;: an int in and an object reference out, which is why
		/// CallObjectMethod is used instead of the int or boolean calls.
		/// </summary>
		static IntPtr id_getFilterListWordU_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='getFilterListWordU' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFilterListWordU", "(I)Ljava/lang/String;", "GetGetFilterListWordU_IHandler")]
		public virtual unsafe string GetFilterListWordU (int p0)
		{
			if (id_getFilterListWordU_I == IntPtr.Zero)
				id_getFilterListWordU_I = JNIEnv.GetMethodID (class_ref, "getFilterListWordU", "(I)Ljava/lang/String;");
			try {

				// GetString with TransferLocalRef copies the returned Java string into a managed
				// string and takes over its local reference, which is deleted after conversion.
				// Because of that, the finally block has nothing to clean up.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getFilterListWordU_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFilterListWordU", "(I)Ljava/lang/String;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Connector for loadFilterList, which takes a String and an int and returns a boolean.
		/// </summary>
		static Delegate cb_loadFilterList_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetLoadFilterList_Ljava_lang_String_IHandler ()
		{
			if (cb_loadFilterList_Ljava_lang_String_I == null)
				cb_loadFilterList_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_LoadFilterList_Ljava_lang_String_I);
			return cb_loadFilterList_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts native_p0 without ownership and passes p1 through unchanged, so a managed
		/// override of LoadFilterList chooses the boolean that Java receives.
		/// </summary>
		static bool n_LoadFilterList_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.LoadFilterList (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (Ljava/lang/String;I)Z: the same arguments as addWordsFromFile, but the result
		/// is a boolean.
		/// </summary>
		static IntPtr id_loadFilterList_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='loadFilterList' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("loadFilterList", "(Ljava/lang/String;I)Z", "GetLoadFilterList_Ljava_lang_String_IHandler")]
		public virtual unsafe bool LoadFilterList (string p0, int p1)
		{
			if (id_loadFilterList_Ljava_lang_String_I == IntPtr.Zero)
				id_loadFilterList_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "loadFilterList", "(Ljava/lang/String;I)Z");
			// The string and the int are packed as two JValues in declaration order, matching the
			// signature. Swapping them would misalign the Java parameters.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_loadFilterList_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadFilterList", "(Ljava/lang/String;I)Z"), new JValue (native_p0), new JValue (p1));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for loadWordList; it has the same shape as the loadFilterList connector.
		/// </summary>
		static Delegate cb_loadWordList_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetLoadWordList_Ljava_lang_String_IHandler ()
		{
			if (cb_loadWordList_Ljava_lang_String_I == null)
				cb_loadWordList_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_LoadWordList_Ljava_lang_String_I);
			return cb_loadWordList_Ljava_lang_String_I;
		}

		/// <summary>
		/// Mirrors the LoadFilterList callback: the string is converted without ownership and p1 is
		/// forwarded as-is.
		/// </summary>
		static bool n_LoadWordList_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.LoadWordList (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_loadWordList_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='loadWordList' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("loadWordList", "(Ljava/lang/String;I)Z", "GetLoadWordList_Ljava_lang_String_IHandler")]
		public virtual unsafe bool LoadWordList (string p0, int p1)
		{
			if (id_loadWordList_Ljava_lang_String_I == IntPtr.Zero)
				id_loadWordList_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "loadWordList", "(Ljava/lang/String;I)Z");
			// Only the string needs cleanup. p1 is forwarded without any range check in managed
			// code.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_loadWordList_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadWordList", "(Ljava/lang/String;I)Z"), new JValue (native_p0), new JValue (p1));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for removeWordFromFilterListU, the counterpart of the filter-list add.
		/// </summary>
		static Delegate cb_removeWordFromFilterListU_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveWordFromFilterListU_Ljava_lang_String_Handler ()
		{
			if (cb_removeWordFromFilterListU_Ljava_lang_String_ == null)
				cb_removeWordFromFilterListU_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveWordFromFilterListU_Ljava_lang_String_);
			return cb_removeWordFromFilterListU_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the word without ownership and calls the virtual RemoveWordFromFilterListU so
		/// an override can answer.
		/// </summary>
		static bool n_RemoveWordFromFilterListU_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveWordFromFilterListU (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_removeWordFromFilterListU_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='removeWordFromFilterListU' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeWordFromFilterListU", "(Ljava/lang/String;)Z", "GetRemoveWordFromFilterListU_Ljava_lang_String_Handler")]
		public virtual unsafe bool RemoveWordFromFilterListU (string p0)
		{
			if (id_removeWordFromFilterListU_Ljava_lang_String_ == IntPtr.Zero)
				id_removeWordFromFilterListU_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeWordFromFilterListU", "(Ljava/lang/String;)Z");
			// A local reference is made for the word and released in finally, on both the virtual
			// and the non-virtual path.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_removeWordFromFilterListU_Ljava_lang_String_, new JValue (native_p0));
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeWordFromFilterListU", "(Ljava/lang/String;)Z"), new JValue (native_p0));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for removeWordU, the counterpart of addWordU.
		/// </summary>
		static Delegate cb_removeWordU_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveWordU_Ljava_lang_String_Handler ()
		{
			if (cb_removeWordU_Ljava_lang_String_ == null)
				cb_removeWordU_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveWordU_Ljava_lang_String_);
			return cb_removeWordU_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards the converted word to the virtual RemoveWordU and returns its boolean to Java.
		/// </summary>
		static bool n_RemoveWordU_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveWordU (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_removeWordU_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='removeWordU' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeWordU", "(Ljava/lang/String;)Z", "GetRemoveWordU_Ljava_lang_String_Handler")]
		public virtual unsafe bool RemoveWordU (string p0)
		{
			if (id_removeWordU_Ljava_lang_String_ == IntPtr.Zero)
				id_removeWordU_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeWordU", "(Ljava/lang/String;)Z");
			// Same string lifetime rule: the reference is created before the call and deleted in
			// finally whatever the outcome.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_removeWordU_Ljava_lang_String_, new JValue (native_p0));
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeWordU", "(Ljava/lang/String;)Z"), new JValue (native_p0));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for setFilterMode, which takes an int and returns a boolean.
		/// </summary>
		static Delegate cb_setFilterMode_I;
#pragma warning disable 0169
		static Delegate GetSetFilterMode_IHandler ()
		{
			if (cb_setFilterMode_I == null)
				cb_setFilterMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetFilterMode_I);
			return cb_setFilterMode_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so only the object reference needs mapping before the
		/// call reaches the managed SetFilterMode.
		/// </summary>
		static bool n_SetFilterMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetFilterMode (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setFilterMode_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='setFilterMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFilterMode", "(I)Z", "GetSetFilterMode_IHandler")]
		public virtual unsafe bool SetFilterMode (int p0)
		{
			if (id_setFilterMode_I == IntPtr.Zero)
				id_setFilterMode_I = JNIEnv.GetMethodID (class_ref, "setFilterMode", "(I)Z");
			try {

				// p0 needs no conversion and nothing to release. For example,
				// SetFilterMode(FILTER_MODE.FilterModeWhiteList) sends the int 2 straight through
				// a JValue.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_setFilterMode_I, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFilterMode", "(I)Z"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Connector for unloadAllLists, a no-argument call that returns a boolean.
		/// </summary>
		static Delegate cb_unloadAllLists;
#pragma warning disable 0169
		static Delegate GetUnloadAllListsHandler ()
		{
			if (cb_unloadAllLists == null)
				cb_unloadAllLists = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_UnloadAllLists);
			return cb_unloadAllLists;
		}

		/// <summary>
		/// The callback maps the Java object to its managed wrapper and returns the managed
		/// UnloadAllLists result.
		/// </summary>
		static bool n_UnloadAllLists (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Qualcomm.Vuforia.WordList __this = global::Java.Lang.Object.GetObject<global::Com.Qualcomm.Vuforia.WordList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UnloadAllLists ();
		}
#pragma warning restore 0169

		static IntPtr id_unloadAllLists;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList']/method[@name='unloadAllLists' and count(parameter)=0]"
		[Register ("unloadAllLists", "()Z", "GetUnloadAllListsHandler")]
		public virtual unsafe bool UnloadAllLists ()
		{
			if (id_unloadAllLists == IntPtr.Zero)
				id_unloadAllLists = JNIEnv.GetMethodID (class_ref, "unloadAllLists", "()Z");
			try {
				// The same exact-type or subclass split as the other members; with no arguments,
				// the try block needs no cleanup.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_unloadAllLists);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unloadAllLists", "()Z"));
			} finally {
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList.FILTER_MODE']"
		[global::Android.Runtime.Register ("com/qualcomm/vuforia/WordList$FILTER_MODE", DoNotGenerateAcw=true)]
		public sealed class FILTER_MODE : global::Java.Lang.Object {
			/// <summary>
			/// Holds the class reference for the nested Java FILTER_MODE class. The constants below
			/// are C# consts, None 0, BlackList 1 and WhiteList 2, so reading them needs no JNI
			/// lookup.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/qualcomm/vuforia/WordList$FILTER_MODE", ref java_class_handle);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList.FILTER_MODE']/field[@name='FILTER_MODE_BLACK_LIST']"
			[Register ("FILTER_MODE_BLACK_LIST")]
			public const int FilterModeBlackList = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList.FILTER_MODE']/field[@name='FILTER_MODE_NONE']"
			[Register ("FILTER_MODE_NONE")]
			public const int FilterModeNone = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList.FILTER_MODE']/field[@name='FILTER_MODE_WHITE_LIST']"
			[Register ("FILTER_MODE_WHITE_LIST")]
			public const int FilterModeWhiteList = (int) 2;

			/// <summary>
			/// Overridden so the base sees FILTER_MODE's own Java class and managed type rather
			/// than inherited values.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FILTER_MODE); }
			}

			/// <summary>
			/// Internal constructor, so only this assembly can wrap an existing Java FILTER_MODE
			/// handle; the constants above need no instance.
			/// </summary>
			internal FILTER_MODE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList.STORAGE_TYPE']"
		[global::Android.Runtime.Register ("com/qualcomm/vuforia/WordList$STORAGE_TYPE", DoNotGenerateAcw=true)]
		public sealed class STORAGE_TYPE : global::Java.Lang.Object {
			/// <summary>
			/// Holds the class reference for the nested Java STORAGE_TYPE class. Its consts are App
			/// 0, Appresource 1 and Absolute 2, all read without JNI.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/qualcomm/vuforia/WordList$STORAGE_TYPE", ref java_class_handle);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList.STORAGE_TYPE']/field[@name='STORAGE_ABSOLUTE']"
			[Register ("STORAGE_ABSOLUTE")]
			public const int StorageAbsolute = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList.STORAGE_TYPE']/field[@name='STORAGE_APP']"
			[Register ("STORAGE_APP")]
			public const int StorageApp = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.qualcomm.vuforia']/class[@name='WordList.STORAGE_TYPE']/field[@name='STORAGE_APPRESOURCE']"
			[Register ("STORAGE_APPRESOURCE")]
			public const int StorageAppresource = (int) 1;

			/// <summary>
			/// Points the base at STORAGE_TYPE's own Java class, as FILTER_MODE does for its class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (STORAGE_TYPE); }
			}

			/// <summary>
			/// Internal, like the FILTER_MODE constructor: it only wraps an existing handle, and
			/// using the constants needs no instance.
			/// </summary>
			internal STORAGE_TYPE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
		
	}
}
