using Android.Runtime;

namespace Com.Valsato.App.Animation
{
	/// <summary>
	/// <para>Responsible for drawing the overflip effect.</para>
	/// </summary>
	/// <remarks><para>Responsible for drawing the overflip effect.</para></remarks>
	[global::Android.Runtime.Register ("com/valsato/app/animation/OverFlipper", DoNotGenerateAcw=true)]
	public interface IOverFlipper : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// <para>Gets the total current over flip applied after the <c>calculate</c></para>
		/// </summary>
		/// <returns>
		/// <para>the total current over flip</para>
		/// </returns>
		/// <remarks>
		/// <para>Gets the total current over flip applied after the <c>calculate</c></para>
		/// </remarks>
		float TotalOverFlip {
			// The connector string names the invoker type and its assembly, and it must stay in
			// step with that class or Java-side implementations cannot be bound.
			[global::Android.Runtime.Register ("getTotalOverFlip", "()F", "GetGetTotalOverFlipHandler:Com.Valsato.App.Animation.IOverFlipperInvoker, Valsato")] get;
		}

		/// <summary>
		/// All four members share the Java interface's names and signatures, so renaming either
		/// side breaks binding at run time.
		/// </summary>
		[global::Android.Runtime.Register ("calculate", "(FFF)F", "GetCalculate_FFFHandler:Com.Valsato.App.Animation.IOverFlipperInvoker, Valsato")]
		float Calculate (float p0, float p1, float p2);

		[global::Android.Runtime.Register ("draw", "(Landroid/graphics/Canvas;)Z", "GetDraw_Landroid_graphics_Canvas_Handler:Com.Valsato.App.Animation.IOverFlipperInvoker, Valsato")]
		bool Draw (global::Android.Graphics.Canvas p0);

		/// <summary>
		/// Has no arguments and no result; it is registered through the same invoker as the other
		/// members.
		/// </summary>
		[global::Android.Runtime.Register ("overFlipEnded", "()V", "GetOverFlipEndedHandler:Com.Valsato.App.Animation.IOverFlipperInvoker, Valsato")]
		void OverFlipEnded ();
	}
}
