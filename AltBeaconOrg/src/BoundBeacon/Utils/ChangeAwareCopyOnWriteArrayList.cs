/*
 * Exposes a Java list class to .NET as a subclass of Java.Util.ArrayList, and forwards each bound
 * call across JNI. Each bound Java method comes as a set of parts. There is a static delegate
 * cache and a Get…Handler that fills it on first use. An n_… callback turns JNI handles back into
 * managed objects and calls the managed virtual method. The public method packs its arguments into
 * a JniArgumentValue buffer and invokes the Java method by name and signature. The Register
 * attributes tie each public method to its Java name, JNI signature and handler name, which is how
 * Java reaches a managed override through its n_… callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AltBeaconOrg.BoundBeacon.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ChangeAwareCopyOnWriteArrayList']"
	[global::Android.Runtime.Register("org/altbeacon/beacon/utils/ChangeAwareCopyOnWriteArrayList", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"E"})]
	public class ChangeAwareCopyOnWriteArrayList : global::Java.Util.ArrayList
	{
		// Raw JNI handle of the Java class, read from the same peer-members table that every call
		// below goes through.
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		// Returns the per-class table, so inherited helpers resolve methods against this Java
		// class rather than against ArrayList.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		// Together with ThresholdType, this tells the runtime which Java class and managed type
		// this binding stands for. The invoke helpers compare an instance's type against them to
		// choose between virtual and non-virtual dispatch, which keeps a managed override from
		// calling itself in a loop.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		// Activation constructor that the runtime uses to wrap a Java object that already exists;
		// transfer says whether this wrapper takes over the reference it is passed.
		protected ChangeAwareCopyOnWriteArrayList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Built once for the type and keyed by the JNI class name; every method ID below is looked
		// up and cached through it by its "name.signature" string.
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/utils/ChangeAwareCopyOnWriteArrayList", typeof (ChangeAwareCopyOnWriteArrayList));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ChangeAwareCopyOnWriteArrayList']/constructor[@name='ChangeAwareCopyOnWriteArrayList' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ChangeAwareCopyOnWriteArrayList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so
			// creating a second one here would leave the first one orphaned.
			if (Handle != IntPtr.Zero)
				return;
			// Creation happens in two steps: the local reference from StartCreateInstance goes to
			// SetHandle, which takes ownership, and only then does FinishCreateInstance run the
			// Java no-argument constructor. GetType() is passed instead of this class so that a
			// managed subclass gets its own peer type.
			global::Java.Interop.JniObjectReference native__reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (native__reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Cached delegate for the Java add callback; it stays null until the runtime first asks
		// for the handler.
		static Delegate cb_add_Ljava_lang_Object_;
#pragma warning disable 0169
		// Named in the Register attribute on Add, so it is found by name rather than called from
		// this file. It wraps n_Add_Ljava_lang_Object_ once and reuses that delegate on later
		// requests.
		static Delegate GetAdd_Ljava_lang_Object_Handler ()
		{
			if (cb_add_Ljava_lang_Object_ == null)
				cb_add_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Add_Ljava_lang_Object_);
			return cb_add_Ljava_lang_Object_;
		}

		// Entry point from Java when add runs on an object whose managed type overrides Add. Both
		// handles are borrowed from the JNI call, hence DoNotTransfer, and the bool goes back to
		// Java as its result.
		static bool n_Add_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			var __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Utils.ChangeAwareCopyOnWriteArrayList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var e = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_e, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Add (e);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ChangeAwareCopyOnWriteArrayList']/method[@name='add' and count(parameter)=1 and parameter[1][@type='E']]"
		[global::Android.Runtime.Register ("add", "(Ljava/lang/Object;)Z", "GetAdd_Ljava_lang_Object_Handler")]
		public override unsafe bool Add (global::Java.Lang.Object? e)
		{
			// Makes a fresh local reference for the argument, which the finally block must
			// release.
			IntPtr native_e = JNIEnv.ToLocalJniHandle (e);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_e);
				// The key must match the Java method name and JNI signature exactly, and a
				// mismatch shows up only when the lookup runs.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("add.(Ljava/lang/Object;)Z", this, __args);
				return __rm;
			} finally {
				// The local reference is released even if the Java call throws, so repeated calls
				// don't fill the JNI local reference table. KeepAlive stops the GC from collecting
				// e, and with it its Java peer, until the call has returned.
				JNIEnv.DeleteLocalRef (native_e);
				global::System.GC.KeepAlive (e);
			}
		}

		static Delegate cb_addAll_Ljava_util_Collection_;
#pragma warning disable 0169
		// Same lazy pattern as the add handler, here for addAll; the delegate is created once and
		// kept in the static field above.
		static Delegate GetAddAll_Ljava_util_Collection_Handler ()
		{
			if (cb_addAll_Ljava_util_Collection_ == null)
				cb_addAll_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddAll_Ljava_util_Collection_);
			return cb_addAll_Ljava_util_Collection_;
		}

		static bool n_AddAll_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			var __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Utils.ChangeAwareCopyOnWriteArrayList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaCollection wraps the Java collection handle as a managed ICollection, so a
			// managed AddAll override receives a .NET type.
			var e = global::Android.Runtime.JavaCollection.FromJniHandle (native_e, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.AddAll (e);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ChangeAwareCopyOnWriteArrayList']/method[@name='addAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;? extends E&gt;']]"
		[global::Android.Runtime.Register ("addAll", "(Ljava/util/Collection;)Z", "GetAddAll_Ljava_util_Collection_Handler")]
		public override unsafe bool AddAll (global::System.Collections.ICollection? e)
		{
			// JavaCollection.ToLocalJniHandle converts the managed collection into a Java
			// collection reference, which finally deletes like any other local reference.
			IntPtr native_e = global::Android.Runtime.JavaCollection.ToLocalJniHandle (e);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_e);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("addAll.(Ljava/util/Collection;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				global::System.GC.KeepAlive (e);
			}
		}

		static Delegate cb_removeAll_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetRemoveAll_Ljava_util_Collection_Handler ()
		{
			if (cb_removeAll_Ljava_util_Collection_ == null)
				cb_removeAll_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveAll_Ljava_util_Collection_);
			return cb_removeAll_Ljava_util_Collection_;
		}

		static bool n_RemoveAll_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			var __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Utils.ChangeAwareCopyOnWriteArrayList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming Java collection is wrapped the same way as in addAll before the managed
			// override sees it.
			var e = global::Android.Runtime.JavaCollection.FromJniHandle (native_e, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RemoveAll (e);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ChangeAwareCopyOnWriteArrayList']/method[@name='removeAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;?&gt;']]"
		[global::Android.Runtime.Register ("removeAll", "(Ljava/util/Collection;)Z", "GetRemoveAll_Ljava_util_Collection_Handler")]
		public override unsafe bool RemoveAll (global::System.Collections.ICollection? e)
		{
			IntPtr native_e = global::Android.Runtime.JavaCollection.ToLocalJniHandle (e);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_e);
				// Under the Java Collection contract the result is true only when the list
				// changed, so removing items that are absent returns false.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("removeAll.(Ljava/util/Collection;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				global::System.GC.KeepAlive (e);
			}
		}

		static Delegate cb_removeIf_Ljava_util_function_Predicate_;
#pragma warning disable 0169
		static Delegate GetRemoveIf_Ljava_util_function_Predicate_Handler ()
		{
			if (cb_removeIf_Ljava_util_function_Predicate_ == null)
				cb_removeIf_Ljava_util_function_Predicate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveIf_Ljava_util_function_Predicate_);
			return cb_removeIf_Ljava_util_function_Predicate_;
		}

		static bool n_RemoveIf_Ljava_util_function_Predicate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filter)
		{
			var __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Utils.ChangeAwareCopyOnWriteArrayList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The filter handle is wrapped as the IPredicate interface, so a managed override can
			// call it directly.
			var filter = global::Java.Lang.Object.GetObject<global::Java.Util.Functions.IPredicate> (native_filter, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RemoveIf (filter);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ChangeAwareCopyOnWriteArrayList']/method[@name='removeIf' and count(parameter)=1 and parameter[1][@type='java.util.function.Predicate&lt;? super E&gt;']]"
		[global::Android.Runtime.Register ("removeIf", "(Ljava/util/function/Predicate;)Z", "GetRemoveIf_Ljava_util_function_Predicate_Handler")]
		public override unsafe bool RemoveIf (global::Java.Util.Functions.IPredicate? filter)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The predicate is already a Java peer, so its existing handle is passed as is,
				// and a null filter is passed as a zero handle. No new local reference is made,
				// which is why finally calls only KeepAlive and not DeleteLocalRef.
				__args [0] = new JniArgumentValue (filter == null ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("removeIf.(Ljava/util/function/Predicate;)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (filter);
			}
		}

		static Delegate cb_removeRange_II;
#pragma warning disable 0169
		static Delegate GetRemoveRange_IIHandler ()
		{
			if (cb_removeRange_II == null)
				cb_removeRange_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_RemoveRange_II);
			return cb_removeRange_II;
		}

		static void n_RemoveRange_II (IntPtr jnienv, IntPtr native__this, int fromIndex, int toIndex)
		{
			// The two indexes arrive as plain ints, so only the list itself needs converting from
			// a handle.
			var __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Utils.ChangeAwareCopyOnWriteArrayList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveRange (fromIndex, toIndex);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ChangeAwareCopyOnWriteArrayList']/method[@name='removeRange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("removeRange", "(II)V", "GetRemoveRange_IIHandler")]
		public virtual unsafe void RemoveRange (int fromIndex, int toIndex)
		{
			// Nothing here creates a reference, so nothing needs freeing and no try/finally is
			// used. Under the ArrayList removeRange contract, fromIndex is inclusive and toIndex
			// exclusive, so (1, 3) on [a, b, c, d] leaves [a, d].
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (fromIndex);
			__args [1] = new JniArgumentValue (toIndex);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeRange.(II)V", this, __args);
		}

		static Delegate cb_set_ILjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSet_ILjava_lang_Object_Handler ()
		{
			if (cb_set_ILjava_lang_Object_ == null)
				cb_set_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_Set_ILjava_lang_Object_);
			return cb_set_ILjava_lang_Object_;
		}

		// Unlike the boolean callbacks, this one returns an object: the managed result is turned
		// into a new local reference, and Java receives it as the return value.
		static IntPtr n_Set_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_element)
		{
			var __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Utils.ChangeAwareCopyOnWriteArrayList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var element = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_element, JniHandleOwnership.DoNotTransfer)!;
			// The replaced element comes back from the managed Set and is converted into a handle
			// that Java can use.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Set (index, element));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ChangeAwareCopyOnWriteArrayList']/method[@name='set' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='E']]"
		[global::Android.Runtime.Register ("set", "(ILjava/lang/Object;)Ljava/lang/Object;", "GetSet_ILjava_lang_Object_Handler")]
		public override unsafe global::Java.Lang.Object? Set (int index, global::Java.Lang.Object? element)
		{
			// A local reference for the new element; it lives only until the finally block below.
			IntPtr native_element = JNIEnv.ToLocalJniHandle (element);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (index);
				__args [1] = new JniArgumentValue (native_element);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("set.(ILjava/lang/Object;)Ljava/lang/Object;", this, __args);
				// __rm is a fresh local reference to the previous element. TransferLocalRef hands
				// it to the returned wrapper, which owns it from then on, so it is not deleted
				// here.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_element);
				global::System.GC.KeepAlive (element);
			}
		}

		static Delegate cb_setNotifier_Lorg_altbeacon_beacon_utils_ChangeAwareCopyOnWriteArrayListNotifier_;
#pragma warning disable 0169
		// Lazily builds the callback delegate for setNotifier, the one bound member with no
		// counterpart in ArrayList.
		static Delegate GetSetNotifier_Lorg_altbeacon_beacon_utils_ChangeAwareCopyOnWriteArrayListNotifier_Handler ()
		{
			if (cb_setNotifier_Lorg_altbeacon_beacon_utils_ChangeAwareCopyOnWriteArrayListNotifier_ == null)
				cb_setNotifier_Lorg_altbeacon_beacon_utils_ChangeAwareCopyOnWriteArrayListNotifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNotifier_Lorg_altbeacon_beacon_utils_ChangeAwareCopyOnWriteArrayListNotifier_);
			return cb_setNotifier_Lorg_altbeacon_beacon_utils_ChangeAwareCopyOnWriteArrayListNotifier_;
		}

		static void n_SetNotifier_Lorg_altbeacon_beacon_utils_ChangeAwareCopyOnWriteArrayListNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			var __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Utils.ChangeAwareCopyOnWriteArrayList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The notifier handle is wrapped as the IChangeAwareCopyOnWriteArrayListNotifier
			// interface before the managed SetNotifier is called.
			var notifier = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.Utils.IChangeAwareCopyOnWriteArrayListNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer)!;
			__this.SetNotifier (notifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ChangeAwareCopyOnWriteArrayList']/method[@name='setNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.utils.ChangeAwareCopyOnWriteArrayListNotifier']]"
		[global::Android.Runtime.Register ("setNotifier", "(Lorg/altbeacon/beacon/utils/ChangeAwareCopyOnWriteArrayListNotifier;)V", "GetSetNotifier_Lorg_altbeacon_beacon_utils_ChangeAwareCopyOnWriteArrayListNotifier_Handler")]
		public virtual unsafe void SetNotifier (global::AltBeaconOrg.BoundBeacon.Utils.IChangeAwareCopyOnWriteArrayListNotifier? notifier)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface has no Handle member of its own, so the notifier is cast to
				// Java.Lang.Object to read it, and a null notifier goes to Java as a zero handle.
				// As with removeIf, the existing handle is borrowed rather than copied, so finally
				// only keeps the notifier alive.
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNotifier.(Lorg/altbeacon/beacon/utils/ChangeAwareCopyOnWriteArrayListNotifier;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (notifier);
			}
		}

	}
}
