using System;

namespace Velsalor.GenAPI.XmlNode
{
    public partial class Type
    {
        public Type()
        {
        }

        /// <summary>
        /// A node of a GenApi node map. The node map is kept as SetNodemap does; the node's own
        /// attributes are left empty, since the node is opaque without the GenICam library.
        /// </summary>
        public unsafe Type(GenApi_3_0.INode* node, GenApi_3_0.CNodeMapRef* node_map)
        {
            m_name = "";
            m_type = "";
            m_Description = "";
            m_ToolTip = "";
            m_address = "";
            m_length = "";
            SetNodemap(node_map);
        }
    }
}
