using System.Collections.Generic;
using Microsoft.VisualC.StlClr;

using NodePair = Microsoft.VisualC.StlClr.GenericPair<string, Velsalor.GenAPI.XmlNode.Type>;

namespace cliext.impl
{
/// <summary>
/// map&lt;String^, XmlNode.Type^&gt;: the nodes of a configuration file by name, kept in the order
/// of SortedKeyComparer (Module1.IsLessString unless another comparator is given). As with the STL
/// map, reading a missing name through the indexer inserts it with a null node.
/// </summary>
internal class ConfigNodeMap
	{	// map of node names to nodes
	internal SortedKeyComparer _Keys;	// the key ordering
	internal SortedDictionary<string, Velsalor.GenAPI.XmlNode.Type> _Tree;	// the elements

	public ConfigNodeMap()
		: this(new SortedKeyComparer())
		{	// construct empty with string less-than
		}

	public ConfigNodeMap(BinaryDelegate<string, string, bool> _Pred)
		: this(new SortedKeyComparer(_Pred))
		{	// construct empty with comparator
		}

	internal ConfigNodeMap(SortedKeyComparer _Comp)
		{	// construct empty with the key ordering
		_Keys = _Comp;
		BinaryDelegate<string, string, bool> less = _Comp.key_comp();
		_Tree = new SortedDictionary<string, Velsalor.GenAPI.XmlNode.Type>(
			Comparer<string>.Create((_Left, _Right) => less(_Left, _Right) ? -1 : less(_Right, _Left) ? 1 : 0));
		}

	public Velsalor.GenAPI.XmlNode.Type this[string _Keyval]
		{	// subscript: the node of a name, inserted as null when missing
		get
			{
			Velsalor.GenAPI.XmlNode.Type _Node;
			if (!_Tree.TryGetValue(_Keyval, out _Node))
				_Tree.Add(_Keyval, null);
			return _Node;
			}
		set
			{
			_Tree[_Keyval] = value;
			}
		}

	public int size()
		{	// the number of names
		return _Tree.Count;
		}

	public bool empty()
		{	// true when no name is held
		return _Tree.Count == 0;
		}

	public int count(string _Keyval)
		{	// 1 when the name is held, else 0
		return _Tree.ContainsKey(_Keyval) ? 1 : 0;
		}

	public void insert(NodePair _Val)
		{	// add a pair; an existing name keeps its node
		if (!_Tree.ContainsKey(_Val.first))
			_Tree.Add(_Val.first, _Val.second);
		}

	public int erase(string _Keyval)
		{	// remove a name; the number removed
		return _Tree.Remove(_Keyval) ? 1 : 0;
		}

	public void clear()
		{	// remove all names
		_Tree.Clear();
		}

	public IEnumerable<NodePair> pairs()
		{	// the pairs in key order
		foreach (KeyValuePair<string, Velsalor.GenAPI.XmlNode.Type> _Pair in _Tree)
			yield return new NodePair(_Pair.Key, _Pair.Value);
		}
	}
}

namespace cliext
{
/// <summary>
/// The configuration node map that FrameGrabberAS keeps in its ConfigSlot (+256).
/// </summary>
internal class kf : impl.ConfigNodeMap
	{	// map of node names to nodes
	public kf()
		{	// construct empty
		}

	public kf(BinaryDelegate<string, string, bool> _Pred)
		: base(_Pred)
		{	// construct empty with comparator
		}
	}
}
