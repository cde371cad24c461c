// Stand-in for Microsoft.VisualC.STLCLR.dll (STL/CLR), which is in the .NET Framework reference
// pack but not in Mono: the three types the program uses.
namespace Microsoft.VisualC.StlClr
{
    /// <summary>A function of two arguments.</summary>
    public delegate TResult BinaryDelegate<TArg1, TArg2, TResult>(TArg1 left, TArg2 right);

    /// <summary>A key and value pair.</summary>
    public class GenericPair<TValue1, TValue2>
    {
        public TValue1 first;
        public TValue2 second;

        public GenericPair()
        {
        }

        public GenericPair(TValue1 _Val1, TValue2 _Val2)
        {
            first = _Val1;
            second = _Val2;
        }
    }
}

namespace Microsoft.VisualC.StlClr.Generic
{
    /// <summary>An input iterator over a container.</summary>
    public interface IInputIterator<TValue>
    {
        object container();
        TValue get_cref();
        void next();
        bool equal_to(IInputIterator<TValue> _Right);
    }
}
