using System;
using System.Windows.Forms;

namespace Velsalor.ProjectList
{
    /// <summary>
    /// Represents a node of the ProjectList.
    /// </summary>
    public class Element : System.Windows.Forms.TreeNode, System.IDisposable
    {
        private ElementType m_type;
        private Object m_data;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name of the node.</param>
        /// <param name="type">Type of the node.</param>
        /// <param name="data">Data the node represents.</param>
        public Element(string name, ElementType type, Object data) : base(name)
        {
            // The base constructor sets only Text. Name is set as well so that key lookups on
            // TreeNodeCollection, such as Find or the string indexer, can locate this node.
            this.Name = name;
            this.m_type = type;
            this.m_data = data;
        }

        /// <summary>
        /// Get the Type of the node.
        /// </summary>
        /// <returns>The type.</returns>
        public new ElementType GetType()
        {
            // This hides Object.GetType rather than overriding it, so it returns the ElementType
            // only when the reference is typed as Element. Through an object or TreeNode
            // reference, the call returns the System.Type.
            return this.m_type;
        }

        /// <summary>
        /// Get the data the node represent.
        /// </summary>
        /// <returns>Object the node represents.</returns>
        public Object GetData()
        {
            return this.m_data;
        }

        /// <summary>
        /// Convert this object into a string.
        /// </summary>
        /// <returns>The Name.</returns>
        public override String ToString()
        {
            // This returns Name rather than Text, so it keeps returning the constructor name even
            // after the displayed label is edited.
            return this.Name;
        }

        #region IDisposable Member

        /// <summary>
        /// Cleanup runs only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Cleanup() { }

        #endregion
    }
}
