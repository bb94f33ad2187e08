using System;

namespace TalmeRia.Docking
{
	/// <summary>
	/// A panel that can float in its own box or be docked in its host.
	/// </summary>
	public interface IFloatBox
	{
		string Text { get; }
		void Show();
		void Hide();
		/// <summary>
		/// Raised after the panel has been docked in a host.
		/// </summary>
		event EventHandler Docking;
	}
}
