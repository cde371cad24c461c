using System;
using Velsalor.Device.Camera;

namespace Velsalor.Device
{
    /// <summary>
    /// The cameras of a synchronization group, kept as a std::list&lt;CameraBase*&gt; (std.gg: the
    /// head node at +0, the count at +4). Each node is 12 bytes: next +0, previous +4, the camera
    /// +8; the head node links to itself when the list is empty.
    /// </summary>
    public partial class SynchronizationGroup
    {
        public unsafe SynchronizationGroup(String name)
        {
            m_name = name;
            m_elements = (std.gg*)Module1.@new(8u);
            int* head = (int*)Module1.@new(12u);
            head[0] = (int)head;
            head[1] = (int)head;
            *(int*)m_elements = (int)head;
            *(int*)((byte*)m_elements + 4) = 0;
        }

        /// <summary>Adds a camera at the end.</summary>
        public unsafe void Add(CameraBase* camera)
        {
            int* head = (int*)*(int*)m_elements;
            int* node = (int*)Module1.@new(12u);
            int* last = (int*)head[1];
            node[0] = (int)head;
            node[1] = (int)last;
            node[2] = (int)camera;
            last[0] = (int)node;
            head[1] = (int)node;
            *(int*)((byte*)m_elements + 4) += 1;
        }

        /// <summary>The camera at index, or null past the end.</summary>
        public unsafe CameraBase* GetAt(UInt32 index)
        {
            int* node = Node(index);
            return node == null ? null : (CameraBase*)node[2];
        }

        /// <summary>Removes the camera at index; false past the end.</summary>
        public unsafe bool RemoveAt(UInt32 index)
        {
            int* node = Node(index);
            if (node == null)
            {
                return false;
            }
            ((int*)node[1])[0] = node[0];
            ((int*)node[0])[1] = node[1];
            Module1.delete(node);
            *(int*)((byte*)m_elements + 4) -= 1;
            return true;
        }

        private unsafe int* Node(UInt32 index)
        {
            if (m_elements == null || index >= (UInt32)Count())
            {
                return null;
            }
            int* node = (int*)((int*)*(int*)m_elements)[0];
            for (UInt32 i = 0; i < index; i++)
            {
                node = (int*)node[0];
            }
            return node;
        }

        /// <summary>Frees the nodes and the list; the cameras are not owned by the group.</summary>
        private unsafe void Destruct()
        {
            if (m_elements != null)
            {
                while (RemoveAt(0u))
                {
                }
                Module1.delete((void*)*(int*)m_elements);
                Module1.delete(m_elements);
                m_elements = null;
            }
        }
    }
}
