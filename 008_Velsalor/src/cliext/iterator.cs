namespace cliext
{	// stubs
/// <summary>
/// Marker types carry no state, so their copy constructors ignore the argument; only the type
/// itself tells iterator categories apart.
/// </summary>
internal class input_iterator_tag
	{	// marker class for input iterators
	public input_iterator_tag(input_iterator_tag other)
		{	// construct from another
		}

	public input_iterator_tag()
		{	// construct default
		}
	}

internal class output_iterator_tag
	{	// marker class for output iterators
	public output_iterator_tag(output_iterator_tag other)
		{	// construct from another
		}

	public output_iterator_tag()
		{	// construct default
		}
	}

internal class _Int_iterator_tag
	{	// marker class for integer iterators
	public _Int_iterator_tag(_Int_iterator_tag other)
		{	// construct from another
		}

	public _Int_iterator_tag()
		{	// construct default
		}
	}
}
