/*
 * Wraps three Java classes from the org.altbeacon.bluetooth package so C# code can use them
 * through JNI. Each managed class keeps a static JniPeerMembers table keyed by its Java class
 * name. Each public member packs its arguments into a stack-allocated JniArgumentValue array and
 * invokes the Java method through that table, using a "name.signature" id string. Calls in the
 * other direction, from Java into C# overrides, enter through static n_ methods. Their delegates
 * are created lazily by the Get...Handler methods named in each Register attribute, and they wrap
 * raw handles as managed peers before forwarding to the virtual member. Java references created
 * for string and array arguments are deleted in finally blocks, and object arguments are kept
 * reachable until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;
using AltBeaconOrg.Bluetooth;

namespace AltBeaconOrg.Bluetooth {
	/// <summary>
	/// Managed peer of the Java BluetoothMedic class. DoNotGenerateAcw marks it as a wrapper over
	/// an existing Java class, so no new Java class is produced for it. Instances come from the
	/// static Instance property or from the runtime wrapping a Java object.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BluetoothMedic", DoNotGenerateAcw=true)]
	public class BluetoothMedic : global::Java.Lang.Object {
		/// <summary>
		/// C# const copies of the registered Java constants. Their values are compiled into each
		/// caller, so a change on the Java side is not picked up until these numbers are edited to
		/// match.
		/// </summary>
		[global::Android.Runtime.Register ("NO_TEST")]
		public const int NoTest = 0;

		[global::Android.Runtime.Register ("SCAN_TEST")]
		public const int ScanTest = 1;

		[global::Android.Runtime.Register ("TRANSMIT_TEST")]
		public const int TransmitTest = 2;
		/// <summary>
		/// Per-class JNI lookup table. Every id string passed to InstanceMethods or StaticMethods
		/// below is resolved against the Java class named here, so that name and the Register
		/// attribute must stay in step.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/bluetooth/BluetoothMedic", typeof (BluetoothMedic));

		/// <summary>
		/// Raw handle of the Java class reference, read from the shared table. The new modifier
		/// hides the member of the same name inherited from the base class.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's table instead of the base one, so
		/// inherited members resolve against the BluetoothMedic Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for. Calls made on a managed subclass can then be dispatched against this
		/// class rather than looping back into an override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime when an existing Java object must be wrapped. The transfer value
		/// decides whether this wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected BluetoothMedic (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls Java getInstance on every read rather than caching the result. A zero handle from
		/// Java comes back as null.
		/// </summary>
		public static global::AltBeaconOrg.Bluetooth.BluetoothMedic Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lorg/altbeacon/bluetooth/BluetoothMedic;", "")] get {
				const string __id = "getInstance.()Lorg/altbeacon/bluetooth/BluetoothMedic;";
				try {
					// TransferLocalRef lets the wrapper take over the local reference returned by
					// the static call, so it is not leaked or released twice.
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.BluetoothMedic> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of enablePeriodicTests. It stays null until the
		/// runtime first asks for the handler.
		/// </summary>
		static global::System.Delegate cb_enablePeriodicTests_Landroid_content_Context_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on EnablePeriodicTests names this method. The runtime calls it
		/// when binding the Java native method of a subclass, and it builds the wrapped delegate
		/// once and reuses it afterwards.
		/// </summary>
		static global::System.Delegate GetEnablePeriodicTests_Landroid_content_Context_IHandler ()
		{
			if (cb_enablePeriodicTests_Landroid_content_Context_I == null)
				cb_enablePeriodicTests_Landroid_content_Context_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_EnablePeriodicTests_Landroid_content_Context_I));
			return cb_enablePeriodicTests_Landroid_content_Context_I;
		}

		/// <summary>
		/// Entry point when Java calls enablePeriodicTests on an object with a managed override.
		/// The raw handles are local references owned by the Java caller, hence DoNotTransfer; the
		/// call is then forwarded to the virtual method so the override runs.
		/// </summary>
		static void n_EnablePeriodicTests_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int testType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.EnablePeriodicTests (context, testType);
		}
#pragma warning restore 0169

		/// <summary>
		/// testType is passed to Java as-is. No check against NoTest, ScanTest or TransmitTest
		/// happens here, and a null context reaches Java as a null reference.
		/// </summary>
		[global::Android.Runtime.Register ("enablePeriodicTests", "(Landroid/content/Context;I)V", "GetEnablePeriodicTests_Landroid_content_Context_IHandler")]
		public virtual unsafe void EnablePeriodicTests (global::Android.Content.Context? context, int testType)
		{
			const string __id = "enablePeriodicTests.(Landroid/content/Context;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Context derives from Java.Lang.Object; the cast exposes the JNI handle that Java
				// receives.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (testType);
				// InvokeVirtualVoidMethod uses a virtual call when this object is exactly
				// BluetoothMedic. For a managed subclass it calls this class's Java method
				// directly, so an override that calls base does not recurse.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Without KeepAlive, the context wrapper could be collected once its handle was
				// read, releasing the reference while Java still used it.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of enablePowerCycleOnFailures. It is filled on
		/// first request.
		/// </summary>
		static global::System.Delegate cb_enablePowerCycleOnFailures_Landroid_content_Context_;
#pragma warning disable 0169
		static global::System.Delegate GetEnablePowerCycleOnFailures_Landroid_content_Context_Handler ()
		{
			if (cb_enablePowerCycleOnFailures_Landroid_content_Context_ == null)
				cb_enablePowerCycleOnFailures_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_EnablePowerCycleOnFailures_Landroid_content_Context_));
			return cb_enablePowerCycleOnFailures_Landroid_content_Context_;
		}

		/// <summary>
		/// Forwards a Java call to the managed virtual method. DoNotTransfer leaves the caller's
		/// local references with the caller.
		/// </summary>
		static void n_EnablePowerCycleOnFailures_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.EnablePowerCycleOnFailures (context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern as EnablePeriodicTests, with a single context argument.
		/// </summary>
		[global::Android.Runtime.Register ("enablePowerCycleOnFailures", "(Landroid/content/Context;)V", "GetEnablePowerCycleOnFailures_Landroid_content_Context_Handler")]
		public virtual unsafe void EnablePowerCycleOnFailures (global::Android.Content.Context? context)
		{
			const string __id = "enablePowerCycleOnFailures.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of processMedicAction.
		/// </summary>
		static global::System.Delegate cb_processMedicAction_Ljava_lang_String_I;
#pragma warning disable 0169
		static global::System.Delegate GetProcessMedicAction_Ljava_lang_String_IHandler ()
		{
			if (cb_processMedicAction_Ljava_lang_String_I == null)
				cb_processMedicAction_Ljava_lang_String_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_ProcessMedicAction_Ljava_lang_String_I));
			return cb_processMedicAction_Ljava_lang_String_I;
		}

		static void n_ProcessMedicAction_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_action, int errorCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; a null Java string gives null.
			var action = global::Android.Runtime.JNIEnv.GetString (native_action, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ProcessMedicAction (action, errorCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// The managed string is copied into a new Java string for this call only.
		/// </summary>
		[global::Android.Runtime.Register ("processMedicAction", "(Ljava/lang/String;I)V", "GetProcessMedicAction_Ljava_lang_String_IHandler")]
		public virtual unsafe void ProcessMedicAction (string? action, int errorCode)
		{
			const string __id = "processMedicAction.(Ljava/lang/String;I)V";
			// Creates a Java local reference that this method owns. That is why the finally block
			// deletes it instead of calling KeepAlive.
			IntPtr native_action = global::Android.Runtime.JNIEnv.NewString (action);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_action);
				__args [1] = new JniArgumentValue (errorCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the local reference even if the Java call throws, so repeated calls do
				// not fill the local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_action);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of runScanTest.
		/// </summary>
		static global::System.Delegate cb_runScanTest_Landroid_content_Context_;
#pragma warning disable 0169
		static global::System.Delegate GetRunScanTest_Landroid_content_Context_Handler ()
		{
			if (cb_runScanTest_Landroid_content_Context_ == null)
				cb_runScanTest_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_RunScanTest_Landroid_content_Context_));
			return cb_runScanTest_Landroid_content_Context_;
		}

		/// <summary>
		/// Returns the managed override's bool straight back to the Java caller as a JNI boolean.
		/// </summary>
		static bool n_RunScanTest_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RunScanTest (context);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns whatever boolean the Java runScanTest yields; this wrapper adds no meaning to
		/// it.
		/// </summary>
		[global::Android.Runtime.Register ("runScanTest", "(Landroid/content/Context;)Z", "GetRunScanTest_Landroid_content_Context_Handler")]
		public virtual unsafe bool RunScanTest (global::Android.Content.Context? context)
		{
			const string __id = "runScanTest.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of runTransmitterTest.
		/// </summary>
		static global::System.Delegate cb_runTransmitterTest_Landroid_content_Context_;
#pragma warning disable 0169
		static global::System.Delegate GetRunTransmitterTest_Landroid_content_Context_Handler ()
		{
			if (cb_runTransmitterTest_Landroid_content_Context_ == null)
				cb_runTransmitterTest_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_RunTransmitterTest_Landroid_content_Context_));
			return cb_runTransmitterTest_Landroid_content_Context_;
		}

		static bool n_RunTransmitterTest_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RunTransmitterTest (context);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same shape as RunScanTest: the context goes to Java, and Java's boolean result is
		/// returned unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("runTransmitterTest", "(Landroid/content/Context;)Z", "GetRunTransmitterTest_Landroid_content_Context_Handler")]
		public virtual unsafe bool RunTransmitterTest (global::Android.Content.Context? context)
		{
			const string __id = "runTransmitterTest.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of setNotificationsEnabled.
		/// </summary>
		static global::System.Delegate cb_setNotificationsEnabled_ZI;
#pragma warning disable 0169
		static global::System.Delegate GetSetNotificationsEnabled_ZIHandler ()
		{
			if (cb_setNotificationsEnabled_ZI == null)
				cb_setNotificationsEnabled_ZI = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZI_V (n_SetNotificationsEnabled_ZI));
			return cb_setNotificationsEnabled_ZI;
		}

		static void n_SetNotificationsEnabled_ZI (IntPtr jnienv, IntPtr native__this, bool enabled, int icon)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetNotificationsEnabled (enabled, icon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both arguments are value types copied into the argument array. No Java references are
		/// created, so no finally block or KeepAlive is needed.
		/// </summary>
		[global::Android.Runtime.Register ("setNotificationsEnabled", "(ZI)V", "GetSetNotificationsEnabled_ZIHandler")]
		public virtual unsafe void SetNotificationsEnabled (bool enabled, int icon)
		{
			const string __id = "setNotificationsEnabled.(ZI)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (enabled);
			__args [1] = new JniArgumentValue (icon);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
namespace AltBeaconOrg.Bluetooth {
	/// <summary>
	/// Managed peer of the Java BluetoothTestJob, which extends Android's JobService. The Android
	/// job scheduler drives it through OnStartJob and OnStopJob, and managed subclasses can
	/// override both.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BluetoothTestJob", DoNotGenerateAcw=true)]
	public class BluetoothTestJob : global::Android.App.Job.JobService {
		/// <summary>
		/// JNI lookup table for the Java BluetoothTestJob class; every id string in this class
		/// resolves against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/bluetooth/BluetoothTestJob", typeof (BluetoothTestJob));

		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java BluetoothTestJob that already exists.
		/// </summary>
		protected BluetoothTestJob (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object together with this managed wrapper.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BluetoothTestJob () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already bound this wrapper to a Java
			// object, as happens when Java started construction. Creating a second Java instance
			// here would orphan the first one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "()V";

				// Passing the runtime type creates the Java object of this object's actual class,
				// so a managed subclass gets its own Java peer. SetHandle must run before
				// FinishCreateInstance, which completes construction against that handle.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static call into Java getJobId. The context handle, or null, is passed through, and
		/// Java's int result is returned unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("getJobId", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetJobId (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				int __rm = _members.StaticMethods.InvokeInt32Method ("getJobId.(Landroid/content/Context;)I", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of onStartJob.
		/// </summary>
		static global::System.Delegate cb_onStartJob_Landroid_app_job_JobParameters_;
#pragma warning disable 0169
		static global::System.Delegate GetOnStartJob_Landroid_app_job_JobParameters_Handler ()
		{
			if (cb_onStartJob_Landroid_app_job_JobParameters_ == null)
				cb_onStartJob_Landroid_app_job_JobParameters_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_OnStartJob_Landroid_app_job_JobParameters_));
			return cb_onStartJob_Landroid_app_job_JobParameters_;
		}

		/// <summary>
		/// Runs when the job scheduler calls onStartJob on a Java object backed by a managed
		/// subclass. It wraps the JobParameters handle without owning it and forwards to the
		/// override.
		/// </summary>
		static bool n_OnStartJob_Landroid_app_job_JobParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.BluetoothTestJob> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.App.Job.JobParameters> (native__params, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnStartJob (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Under the JobService contract, returning true means the work continues after this call
		/// returns and must be finished later. The value here is the one the Java implementation
		/// returns.
		/// </summary>
		[global::Android.Runtime.Register ("onStartJob", "(Landroid/app/job/JobParameters;)Z", "GetOnStartJob_Landroid_app_job_JobParameters_Handler")]
		public override unsafe bool OnStartJob (global::Android.App.Job.JobParameters? @params)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onStartJob.(Landroid/app/job/JobParameters;)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of onStopJob.
		/// </summary>
		static global::System.Delegate cb_onStopJob_Landroid_app_job_JobParameters_;
#pragma warning disable 0169
		static global::System.Delegate GetOnStopJob_Landroid_app_job_JobParameters_Handler ()
		{
			if (cb_onStopJob_Landroid_app_job_JobParameters_ == null)
				cb_onStopJob_Landroid_app_job_JobParameters_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_OnStopJob_Landroid_app_job_JobParameters_));
			return cb_onStopJob_Landroid_app_job_JobParameters_;
		}

		/// <summary>
		/// Forwards a stop request from the scheduler to the managed override and returns its
		/// answer to Java.
		/// </summary>
		static bool n_OnStopJob_Landroid_app_job_JobParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.BluetoothTestJob> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.App.Job.JobParameters> (native__params, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnStopJob (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Under the JobService contract, a true result asks the scheduler to reschedule the
		/// stopped job. This wrapper returns the Java implementation's answer.
		/// </summary>
		[global::Android.Runtime.Register ("onStopJob", "(Landroid/app/job/JobParameters;)Z", "GetOnStopJob_Landroid_app_job_JobParameters_Handler")]
		public override unsafe bool OnStopJob (global::Android.App.Job.JobParameters? @params)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onStopJob.(Landroid/app/job/JobParameters;)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Static setter on the Java class. Only the int is sent; nothing is stored on the managed
		/// side.
		/// </summary>
		[global::Android.Runtime.Register ("setOverrideJobId", "(I)V", "")]
		public static unsafe void SetOverrideJobId (int id)
		{
			const string __id = "setOverrideJobId.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

	}
}
namespace AltBeaconOrg.Bluetooth {
	/// <summary>
	/// Managed peer of the Java Pdu class. Each value exposes a type byte and index and length data
	/// read from Java on demand. Instances come from Parse, the public constructor, or the runtime
	/// wrapping a Java object.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/Pdu", DoNotGenerateAcw=true)]
	public class Pdu : global::Java.Lang.Object {
		/// <summary>
		/// The type constants are sbyte because Java bytes are signed. Code comparing them with an
		/// unsigned byte taken from raw data must cast one side to match.
		/// </summary>
		[global::Android.Runtime.Register ("GATT_SERVICE_FULL_UUID_128_BIT_PDU_TYPE")]
		public const sbyte GattServiceFullUuid128BitPduType = (sbyte) 7;

		[global::Android.Runtime.Register ("GATT_SERVICE_UUID_128_BIT_PDU_TYPE")]
		public const sbyte GattServiceUuid128BitPduType = (sbyte) 33;

		[global::Android.Runtime.Register ("GATT_SERVICE_UUID_PDU_TYPE")]
		public const sbyte GattServiceUuidPduType = (sbyte) 22;

		/// <summary>
		/// As a signed byte, -1 has the bit pattern 0xFF, so it equals (sbyte)0xFF, not (byte)0xFF
		/// widened to int.
		/// </summary>
		[global::Android.Runtime.Register ("MANUFACTURER_DATA_PDU_TYPE")]
		public const sbyte ManufacturerDataPduType = (sbyte) -1;
		/// <summary>
		/// JNI lookup table for the Java Pdu class; the properties and Parse below resolve their
		/// ids against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/bluetooth/Pdu", typeof (Pdu));

		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java Pdu.
		/// </summary>
		protected Pdu (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Same construction sequence as BluetoothTestJob: it skips creation when a handle is
		/// already bound, and otherwise creates the Java object for the runtime type.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Pdu () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "()V";

				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate that lets Java reach a managed override of the ActualLength getter.
		/// </summary>
		static global::System.Delegate cb_getActualLength;
#pragma warning disable 0169
		static global::System.Delegate GetGetActualLengthHandler ()
		{
			if (cb_getActualLength == null)
				cb_getActualLength = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetActualLength));
			return cb_getActualLength;
		}

		static int n_GetActualLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ActualLength;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read is a separate JNI call with no caching on the managed side. Read it once into
		/// a local when it is used repeatedly.
		/// </summary>
		public virtual unsafe int ActualLength {
			[global::Android.Runtime.Register ("getActualLength", "()I", "GetGetActualLengthHandler")]
			get {
				const string __id = "getActualLength.()I";
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for a managed override of the DeclaredLength getter.
		/// </summary>
		static global::System.Delegate cb_getDeclaredLength;
#pragma warning disable 0169
		static global::System.Delegate GetGetDeclaredLengthHandler ()
		{
			if (cb_getDeclaredLength == null)
				cb_getDeclaredLength = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDeclaredLength));
			return cb_getDeclaredLength;
		}

		static int n_GetDeclaredLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.DeclaredLength;
		}
#pragma warning restore 0169

		/// <summary>
		/// Also fetched from Java on every read. The Java getters decide how it relates to
		/// ActualLength; nothing here compares the two.
		/// </summary>
		public virtual unsafe int DeclaredLength {
			[global::Android.Runtime.Register ("getDeclaredLength", "()I", "GetGetDeclaredLengthHandler")]
			get {
				const string __id = "getDeclaredLength.()I";
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for a managed override of the EndIndex getter.
		/// </summary>
		static global::System.Delegate cb_getEndIndex;
#pragma warning disable 0169
		static global::System.Delegate GetGetEndIndexHandler ()
		{
			if (cb_getEndIndex == null)
				cb_getEndIndex = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetEndIndex));
			return cb_getEndIndex;
		}

		static int n_GetEndIndex (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.EndIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from Java on every access, like the other index and length getters.
		/// </summary>
		public virtual unsafe int EndIndex {
			[global::Android.Runtime.Register ("getEndIndex", "()I", "GetGetEndIndexHandler")]
			get {
				const string __id = "getEndIndex.()I";
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for a managed override of the StartIndex getter.
		/// </summary>
		static global::System.Delegate cb_getStartIndex;
#pragma warning disable 0169
		static global::System.Delegate GetGetStartIndexHandler ()
		{
			if (cb_getStartIndex == null)
				cb_getStartIndex = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetStartIndex));
			return cb_getStartIndex;
		}

		static int n_GetStartIndex (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.StartIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read from Java on every access; it is not the startIndex argument given to Parse.
		/// </summary>
		public virtual unsafe int StartIndex {
			[global::Android.Runtime.Register ("getStartIndex", "()I", "GetGetStartIndexHandler")]
			get {
				const string __id = "getStartIndex.()I";
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for a managed override of the Type getter.
		/// </summary>
		static global::System.Delegate cb_getType;
#pragma warning disable 0169
		static global::System.Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_B (n_GetType));
			return cb_getType;
		}

		/// <summary>
		/// The n_ prefix and the two IntPtr parameters keep this static method apart from
		/// object.GetType.
		/// </summary>
		static sbyte n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Type;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java byte as sbyte, so it compares directly with the Pdu type constants
		/// above.
		/// </summary>
		public virtual unsafe sbyte Type {
			[global::Android.Runtime.Register ("getType", "()B", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()B";
				sbyte __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Sends a copy of the byte array and a start offset to the Java parser, then wraps the Pdu
		/// that Java returns. A null result from Java comes back as null.
		/// </summary>
		[global::Android.Runtime.Register ("parse", "([BI)Lorg/altbeacon/bluetooth/Pdu;", "")]
		public static unsafe global::AltBeaconOrg.Bluetooth.Pdu Parse (byte[] bytes, int startIndex)
		{
			// Copies the managed bytes into a new Java byte array. That array is a local reference
			// this method must delete.
			IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
			try {
				const string __id = "parse.([BI)Lorg/altbeacon/bluetooth/Pdu;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_bytes);
				__args [1] = new JniArgumentValue (startIndex);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets the returned wrapper take over Java's local reference to
				// the new Pdu.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// When bytes is null, no Java array was created, so there is nothing to copy back
				// or delete.
				if (bytes != null) {
					// Copies the Java array back into the caller's array, so any change Java made
					// to the bytes is visible after Parse returns.
					global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
				}
				// Keeps the managed array reachable until the copy-back above has finished.
				global::System.GC.KeepAlive (bytes);
			}
		}

	}
}
