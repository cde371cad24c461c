namespace cliext
{	// stubs
internal class PlaceholderC { public PlaceholderC() { } }
internal class PlaceholderD { public PlaceholderD() { } }
internal class PlaceholderF { public PlaceholderF() { } }
internal class PlaceholderG { public PlaceholderG() { } }
internal class PlaceholderH { public PlaceholderH() { } }
/// <summary>
/// Keeps the comparer reference as passed, null included; no check or copy is made here.
/// </summary>
internal class ComparerHolder
	{	// holds a comparator
	internal System.Collections.IComparer _Mycomp;	// the stored comparator

	public ComparerHolder(System.Collections.IComparer _Comp)
		{	// initialize the stored comparator
		_Mycomp = _Comp;
		}
	}
}
