/*
 * Combinable bit flags; None is zero, StartExpanded sits at bit eight.
 */
using System;

namespace Telbetra.Framework.UI
{
	[Flags()]
	public enum DetailMessageBoxOptions
	{
		None = 0,
		NoReport = 1,
		StartExpanded = 0x100
	}
}
