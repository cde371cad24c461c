/*
 * Provides native-layout helpers and comparer types for the generated container code. VectorProxy
 * initializes or releases a 24-byte native vector through Module1 routines. Two internal structs
 * each hold a mutable static flag that starts as true. SortedKeyComparer orders pairs of string
 * and XmlNode type by their string key.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC.StlClr;

using NodePair = Microsoft.VisualC.StlClr.GenericPair<string, Velsalor.GenAPI.XmlNode.Type>;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    public struct VectorProxy
    {
        /// <summary>
        /// Zeroes the 32-bit fields at byte offsets 16 and 20 of the destination before
        /// ResetStorage sees it, then copies from _Right through AssignRange with 0 and
        /// uint.MaxValue as the range bounds.
        /// </summary>
        public static unsafe void InitializeFrom(VectorProxy* _Left, VectorProxy* _Right)
        {
            *(int*)((byte*)_Left + 16) = 0;
            *(int*)((byte*)_Left + 20) = 0;
            Module1.ResetStorage(_Left, false, 0u);
            Module1.AssignRange(_Left, _Right, 0u, uint.MaxValue);
        }

        /// <summary>
        /// Passes true to ResetStorage, where InitializeFrom passes false.
        /// </summary>
        public static unsafe void Release(VectorProxy* _This)
        {
            Module1.ResetStorage(_This, true, 0u);
        }
    }
}

namespace cliext
{
    internal struct TrueFlagOne
    {
        public static bool value = true;
    }

    internal struct TrueFlagTwo
    {
        public static bool value = true;
    }
}

namespace cliext.impl
{
    internal class SortedKeyComparer
    {
        internal BinaryDelegate<string, string, bool> comp;	// the stored comparator
        internal bool _Multi;

        public SortedKeyComparer(BinaryDelegate<string, string, bool> _Pred)
        {	// construct with compare
            comp = _Pred;
            _Multi = false;
        }

        public SortedKeyComparer()
        {	// construct with string less-than
            comp = new BinaryDelegate<string, string, bool>(Module1.IsLessString);
            _Multi = false;
        }

        public BinaryDelegate<string, string, bool> key_comp()
        {	// return stored comparator
            return comp;
        }

        public BinaryDelegate<NodePair, NodePair, bool> value_comp()
        {	// return comparator object
            // The delegate is bound to this instance and reads comp at each call, so pairs are
            // always ordered by the current key comparator, for example IsLessString after the
            // default constructor.
            return new BinaryDelegate<NodePair, NodePair, bool>(_Value_compare);
        }

        public static string get_key(ref NodePair _Val)
        {	// get key from element value
            return _Val.first;
        }

        /// <summary>
        /// Has an empty body, so calling it on any pair has no effect.
        /// </summary>
        public static void unmake_value(ref NodePair _Val)
        {	// destroy mapped value object
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal bool _Value_compare(NodePair _Left, NodePair _Right)
        {	// return true if _Left precedes _Right by comparing first elements
            return comp(_Left.first, _Right.first);
        }
    }
}
