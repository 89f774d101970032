// Stand-in for Microsoft Dynamics GP's Dexterity bridge (Microsoft.Dexterity.Bridge): not GP itself.
// It holds only what the add-in and library use, plus what a host program needs to play GP's part:
// raise each hooked event, set the globals, and read back what the add-in did.
namespace Microsoft.Dexterity.Bridge
{
	using System;

	/// <summary> What GP calls on each add-in it loads. </summary>
	public interface IDexterityAddIn
	{
		void Initialize();
	}

	/// <summary> A GP procedure (or form script) that add-ins hook after the original runs. </summary>
	public class ProcedureEvent<TArgs> where TArgs : EventArgs
	{
		public event EventHandler<TArgs> InvokeAfterOriginal;

		public int HandlerCount => InvokeAfterOriginal?.GetInvocationList().Length ?? 0;

		/// <summary> Host part: GP has run the procedure. </summary>
		public void RaiseAfterOriginal(TArgs args) => InvokeAfterOriginal?.Invoke(this, args);
	}

	/// <summary> A GP window whose opening add-ins hook. </summary>
	public class WindowEvents
	{
		public event EventHandler OpenAfterOriginal;

		public int HandlerCount => OpenAfterOriginal?.GetInvocationList().Length ?? 0;

		/// <summary> Host part: GP has opened the window. </summary>
		public void Open() => OpenAfterOriginal?.Invoke(this, EventArgs.Empty);
	}

	/// <summary> A GP global or table field. </summary>
	public class DexField<T>
	{
		public T Value { get; set; }

		public static implicit operator T(DexField<T> field) => field.Value;
	}
}
