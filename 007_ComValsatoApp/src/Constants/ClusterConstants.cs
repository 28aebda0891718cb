/*
 * Exposes a Java class of integer cluster-kind codes to .NET as C# const fields, along with the
 * JNI plumbing that every bound Java class carries. The codes are all distinct and run from 0
 * through 12, with 15 for the custom kind and 13 and 14 unused, so they can serve as switch labels
 * or map keys without collisions. Each const is copied into calling code when that code is
 * compiled, so a change in the Java class has no effect on callers until this file changes and
 * they are rebuilt. Only construction and class lookups go through the shared _members descriptor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valsato.App.Constants
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']"
	[Register ("com/valsato/app/constants/ClusterConstants", DoNotGenerateAcw=true)]
	public class ClusterConstants : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='ANIVERSARY_MULTIYEAR_CLUSTER']"
		[Register ("ANIVERSARY_MULTIYEAR_CLUSTER")]
		public const int AniversaryMultiyearCluster = 8;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='BIRTHDAY_MULTIYEAR_CLUSTER']"
		[Register ("BIRTHDAY_MULTIYEAR_CLUSTER")]
		public const int BirthdayMultiyearCluster = 7;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='CUSTOM_CLUSTER']"
		[Register ("CUSTOM_CLUSTER")]
		public const int CustomCluster = 15;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='ONE_ANIVERSARY_CLUSTER']"
		[Register ("ONE_ANIVERSARY_CLUSTER")]
		public const int OneAniversaryCluster = 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='ONE_BIRTHDAY_CLUSTER']"
		[Register ("ONE_BIRTHDAY_CLUSTER")]
		public const int OneBirthdayCluster = 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='ONE_DAY_CLUSTER']"
		[Register ("ONE_DAY_CLUSTER")]
		public const int OneDayCluster = 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='ONE_HOLIDAY_CLUSTER']"
		[Register ("ONE_HOLIDAY_CLUSTER")]
		public const int OneHolidayCluster = 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='ONE_VACATION_CLUSTER']"
		[Register ("ONE_VACATION_CLUSTER")]
		public const int OneVacationCluster = 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='ONE_WEEKEND_CLUSTER']"
		[Register ("ONE_WEEKEND_CLUSTER")]
		public const int OneWeekendCluster = 11;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='SAME_HOLIDAY_MULTIYEAR']"
		[Register ("SAME_HOLIDAY_MULTIYEAR")]
		public const int SameHolidayMultiyear = 6;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='SEASONAL_CLUSTER']"
		[Register ("SEASONAL_CLUSTER")]
		public const int SeasonalCluster = 12;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='USER_ALBUM_CLUSTER']"
		[Register ("USER_ALBUM_CLUSTER")]
		public const int UserAlbumCluster = 10;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='VACATION_YEARBOOK']"
		[Register ("VACATION_YEARBOOK")]
		public const int VacationYearbook = 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/field[@name='YEARBOOK_CLUSTER']"
		[Register ("YEARBOOK_CLUSTER")]
		public const int YearbookCluster = 9;

		/// <summary>
		/// Raw JNI handle of the Java class. It is read from _members on each call rather than
		/// stored here, so it stays tied to the lifetime of that descriptor's class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is handed to managed code. The wrapper adopts
		/// javaReference, and transfer says whether it takes ownership of that reference or leaves
		/// it with the caller.
		/// </summary>
		protected ClusterConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valsato.app.constants']/class[@name='ClusterConstants']/constructor[@name='ClusterConstants' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ClusterConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so returning here avoids
			// creating a second Java object for this instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the no-argument signature ()V. Passing GetType()
				// rather than the bound type lets a managed subclass get its own Java counterpart.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// FinishCreateInstance receives this object and works through its handle, so the
				// handle must be set first. TransferLocalRef makes the wrapper the owner of the
				// new reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Shared descriptor for the Java class, and its name string must match the Register
		/// attribute. As a static readonly initializer, it is ready before any member above reads
		/// it, even though it appears last.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/valsato/app/constants/ClusterConstants", typeof (ClusterConstants));
	}
}
